/*
 * Adapts .NET Action and Func delegates into F# function values so C# code can pass them where F#
 * expects a function. Each adapter stores one delegate in a public field and forwards every F#
 * invocation to it, without caching results. Curried adapters take arguments one after another.
 * For two to four arguments they derive from OptimizedClosures, so F# callers that pass every
 * argument at once reach the multi-argument Invoke directly. Tupled adapters take a single
 * System.Tuple and unpack its items in order before calling the delegate. Action adapters return
 * null, which is how F# represents the unit value.
 */
using System;
using Microsoft.FSharp.Core;
namespace FSharpInterop {
    /// <summary>
    /// Internal and static, so these adapters are reachable only inside this assembly and are
    /// created with their internal constructors rather than through a factory here.
    /// </summary>
    internal static class DelegateAdapters {
        /// <summary>
        /// If an F# caller applies only the first argument, the OptimizedClosures base returns a
        /// partial-application closure, and that closure calls Invoke(a1, a2) once the second
        /// argument arrives.
        /// </summary>
        [Serializable]
        internal class ActionClosure2<T1, T2> : OptimizedClosures.FSharpFunc<T1, T2, Unit> {
            /// <summary>
            /// Public and not readonly, so assigning a new delegate redirects later calls on this
            /// same instance; if it is null, Invoke throws NullReferenceException.
            /// </summary>
            public Action<T1, T2> Callback;
            /// <summary>
            /// NoInlining stops the JIT from inlining the constructor, so it runs as its own method
            /// and shows up as its own stack frame.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ActionClosure2(Action<T1, T2> f) {
                // Every adapter constructor makes this call before it stores the delegate, so
                // creating any wrapper runs it first, whichever adapter is used.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Callback = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(T1 a1, T2 a2) {
                this.Callback.Invoke(a1, a2);
                // The F# unit value is represented as null, so this is the unit result. Any
                // exception from the callback escapes before this line and reaches the F# caller
                // unchanged.
                return null;
            }
        }
        /// <summary>
        /// Wraps a parameterless Func as a function from unit. The unit argument is ignored and
        /// Producer runs again on every application, so its side effects repeat each time.
        /// </summary>
        [Serializable]
        internal class UnitFuncClosure<U> : FSharpFunc<Unit, U> {
            public Func<U> Producer;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UnitFuncClosure(Func<U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Producer = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(Unit a) {
                return this.Producer.Invoke();
            }
        }
        /// <summary>
        /// A one-argument function needs no OptimizedClosures base, because the plain FSharpFunc
        /// Invoke already takes exactly one argument.
        /// </summary>
        [Serializable]
        internal class FuncClosure1<T1, U> : FSharpFunc<T1, U> {
            public Func<T1, U> Converter;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FuncClosure1(Func<T1, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Converter = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(T1 a1) {
                return this.Converter.Invoke(a1);
            }
        }
        /// <summary>
        /// Two-argument curried version of the Func adapter. For example, with Combiner (x, y)
        /// =&gt; x * y, an F# call f 3 4 reaches Invoke(3, 4) and returns 12.
        /// </summary>
        [Serializable]
        internal class FuncClosure2<T1, T2, U> : OptimizedClosures.FSharpFunc<T1, T2, U> {
            public Func<T1, T2, U> Combiner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FuncClosure2(Func<T1, T2, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Combiner = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(T1 a1, T2 a2) {
                return this.Combiner.Invoke(a1, a2);
            }
        }
        /// <summary>
        /// Three-argument counterpart of ActionClosure2, built on the three-argument
        /// OptimizedClosures base with the same partial-application behaviour.
        /// </summary>
        [Serializable]
        internal class ActionClosure3<T1, T2, T3> : OptimizedClosures.FSharpFunc<T1, T2, T3, Unit> {
            public Action<T1, T2, T3> Callback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ActionClosure3(Action<T1, T2, T3> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Callback = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(T1 a1, T2 a2, T3 a3) {
                this.Callback.Invoke(a1, a2, a3);
                return null;
            }
        }
        /// <summary>
        /// Three-argument counterpart of FuncClosure2. Passing one or two arguments yields
        /// intermediate closures, and Combiner runs only once all three have been supplied.
        /// </summary>
        [Serializable]
        internal class FuncClosure3<T1, T2, T3, U> : OptimizedClosures.FSharpFunc<T1, T2, T3, U> {
            public Func<T1, T2, T3, U> Combiner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FuncClosure3(Func<T1, T2, T3, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Combiner = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(T1 a1, T2 a2, T3 a3) {
                return this.Combiner.Invoke(a1, a2, a3);
            }
        }
        /// <summary>
        /// Four arguments is the largest arity these adapters cover, both here and in the tupled
        /// forms below.
        /// </summary>
        [Serializable]
        internal class ActionClosure4<T1, T2, T3, T4> : OptimizedClosures.FSharpFunc<T1, T2, T3, T4, Unit> {
            public Action<T1, T2, T3, T4> Callback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ActionClosure4(Action<T1, T2, T3, T4> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Callback = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(T1 a1, T2 a2, T3 a3, T4 a4) {
                this.Callback.Invoke(a1, a2, a3, a4);
                return null;
            }
        }
        /// <summary>
        /// Four-argument curried Func adapter. Combiner runs only after a1 through a4 are all
        /// available.
        /// </summary>
        [Serializable]
        internal class FuncClosure4<T1, T2, T3, T4, U> : OptimizedClosures.FSharpFunc<T1, T2, T3, T4, U> {
            public Func<T1, T2, T3, T4, U> Combiner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FuncClosure4(Func<T1, T2, T3, T4, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Combiner = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(T1 a1, T2 a2, T3 a3, T4 a4) {
                return this.Combiner.Invoke(a1, a2, a3, a4);
            }
        }
        /// <summary>
        /// Behaves the same as UnitFuncClosure: it ignores the unit argument and calls Producer on
        /// every invocation.
        /// </summary>
        [Serializable]
        internal class UnitFuncThunk<U> : FSharpFunc<Unit, U> {
            public Func<U> Producer;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UnitFuncThunk(Func<U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Producer = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(Unit a) {
                return this.Producer.Invoke();
            }
        }
        /// <summary>
        /// Behaves the same as FuncClosure1: each call forwards its single argument to Converter
        /// and returns its result.
        /// </summary>
        [Serializable]
        internal class FuncWrapper1<T1, U> : FSharpFunc<T1, U> {
            public Func<T1, U> Converter;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FuncWrapper1(Func<T1, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Converter = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(T1 a1) {
                return this.Converter.Invoke(a1);
            }
        }
        /// <summary>
        /// Seen from F#, this is a function taking one tuple, for example fun (a, b) -&gt; (). It
        /// cannot be partially applied, unlike ActionClosure2, because both values arrive together
        /// in one argument.
        /// </summary>
        [Serializable]
        internal class TupledActionClosure2<T1, T2> : FSharpFunc<Tuple<T1, T2>, Unit> {
            public Action<T1, T2> Callback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledActionClosure2(Action<T1, T2> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Callback = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(Tuple<T1, T2> tupledArg) {
                // The tuple is read before the callback runs, so a null tuple throws
                // NullReferenceException here and the callback is never invoked.
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                this.Callback.Invoke(a, b);
                return null;
            }
        }
        /// <summary>
        /// Tupled form of FuncClosure2. Given Combiner (x, y) =&gt; x - y and the tuple (10, 4), it
        /// reads Item1 = 10 and Item2 = 4 and returns 6.
        /// </summary>
        [Serializable]
        internal class TupledFuncClosure2<T1, T2, U> : FSharpFunc<Tuple<T1, T2>, U> {
            public Func<T1, T2, U> Combiner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFuncClosure2(Func<T1, T2, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Combiner = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(Tuple<T1, T2> tupledArg) {
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                // Items are passed in the order Item1, Item2, so the tuple's positions must match
                // the delegate's parameter order.
                return this.Combiner.Invoke(a, b);
            }
        }
        /// <summary>
        /// Accepts an F# three-element tuple, which is a System.Tuple with three type arguments.
        /// </summary>
        [Serializable]
        internal class TupledActionClosure3<T1, T2, T3> : FSharpFunc<Tuple<T1, T2, T3>, Unit> {
            public Action<T1, T2, T3> Callback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledActionClosure3(Action<T1, T2, T3> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Callback = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(Tuple<T1, T2, T3> tupledArg) {
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                T3 c = tupledArg.Item3;
                // The null return gives the unit result once the callback has finished.
                this.Callback.Invoke(a, b, c);
                return null;
            }
        }
        /// <summary>
        /// Tupled form of FuncClosure3. Item1 to Item3 become the first to third delegate
        /// arguments.
        /// </summary>
        [Serializable]
        internal class TupledFuncClosure3<T1, T2, T3, U> : FSharpFunc<Tuple<T1, T2, T3>, U> {
            public Func<T1, T2, T3, U> Combiner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFuncClosure3(Func<T1, T2, T3, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Combiner = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(Tuple<T1, T2, T3> tupledArg) {
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                T3 c = tupledArg.Item3;
                return this.Combiner.Invoke(a, b, c);
            }
        }
        /// <summary>
        /// Accepts an F# four-element tuple. A fifth element would need a different tuple type,
        /// which none of these adapters handle.
        /// </summary>
        [Serializable]
        internal class TupledActionClosure4<T1, T2, T3, T4> : FSharpFunc<Tuple<T1, T2, T3, T4>, Unit> {
            public Action<T1, T2, T3, T4> Callback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledActionClosure4(Action<T1, T2, T3, T4> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Callback = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(Tuple<T1, T2, T3, T4> tupledArg) {
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                T3 c = tupledArg.Item3;
                T4 d = tupledArg.Item4;
                this.Callback.Invoke(a, b, c, d);
                return null;
            }
        }
        /// <summary>
        /// Tupled form of FuncClosure4. For example, with a sum delegate and the tuple (1, 2, 3,
        /// 4), it returns 10.
        /// </summary>
        [Serializable]
        internal class TupledFuncClosure4<T1, T2, T3, T4, U> : FSharpFunc<Tuple<T1, T2, T3, T4>, U> {
            public Func<T1, T2, T3, T4, U> Combiner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFuncClosure4(Func<T1, T2, T3, T4, U> f) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Combiner = f;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override U Invoke(Tuple<T1, T2, T3, T4> tupledArg) {
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                T3 c = tupledArg.Item3;
                T4 d = tupledArg.Item4;
                // The unpacked items go to Combiner in their tuple order and its result is
                // returned unchanged.
                return this.Combiner.Invoke(a, b, c, d);
            }
        }
    }
}
