/*
 * Adapts .NET Func and Action delegates to F# function values, so C# code can pass them to APIs
 * that take an FSharpFunc. Each class keeps its delegate in a public Target field and overrides
 * Invoke to call it. The multi-argument adapters derive from OptimizedClosures types, so a call
 * that supplies all arguments reaches the delegate in one step. The Tupled adapters instead take a
 * single System.Tuple and unpack it. Action-based adapters return null, which is how F# represents
 * the unit value.
 */
using System;
using Microsoft.FSharp.Core;

namespace Licensing {
    internal static partial class FSharpClosures {

        /// This represents an action as a value of an F# closure type.
        [Serializable]
        internal class ActionClosure2<T1,T2> : OptimizedClosures.FSharpFunc<T1,T2,Unit> {
            /// <summary>
            /// Set by the constructor but public and writable; Invoke reads it on every call, so a
            /// null Target throws NullReferenceException when the closure is called, not when it is
            /// built.
            /// </summary>
            public Action<T1,T2> Target;
            internal ActionClosure2 (Action<T1,T2> action) {
                this.Target = action;
            }
            /// <summary>
            /// F# reaches this override when both arguments are supplied together; supplying only
            /// a1 goes through the OptimizedClosures base, which builds a partial application that
            /// later ends up here.
            /// </summary>
            public override Unit Invoke(T1 a1,T2 a2) { 
                this.Target.Invoke(a1,a2);
                return null; }
        }

        /// This represents a function value with one-argument.
        [Serializable]
        internal partial class UnitFuncClosure<U> : FSharpFunc<Unit,U> {
            public Func<U> Target;
            internal UnitFuncClosure (Func<U> func) {
                this.Target = func;
            }
            /// <summary>
            /// The unit argument is ignored and Target runs again on every call, so nothing is
            /// cached between invocations.
            /// </summary>
            public override U Invoke(Unit unitVar) { return this.Target.Invoke(); }
        }

        /// This represents a function value with one-argument.
        [Serializable]
        internal partial class FuncClosure1<T1,U> : FSharpFunc<T1,U> {
            /// <summary>
            /// The one-argument delegate this closure stands for; Invoke calls it.
            /// </summary>
            public Func<T1,U> Target;
            internal FuncClosure1 (Func<T1,U> func) {
                this.Target = func;
            }
            /// <summary>
            /// Passes the single argument straight through, so any exception from Target reaches
            /// the F# caller unchanged.
            /// </summary>
            public override U Invoke(T1 a1) { return this.Target.Invoke(a1); }
        }

        /// This represents a function value with two-arguments.
        [Serializable]
        internal partial class FuncClosure2<T1,T2,U> : OptimizedClosures.FSharpFunc<T1,T2,U> {
            public Func<T1,T2,U> Target;
            internal FuncClosure2 (Func<T1,T2,U> func) {
                this.Target = func;
            }
            /// <summary>
            /// Example: with Target (a, b) =&gt; a * b, Invoke(3, 4) returns 12; applying only 3
            /// first gives a function that returns 12 once it is given 4.
            /// </summary>
            public override U Invoke(T1 a1,T2 a2) { return this.Target.Invoke(a1,a2); }
        }

        /// <summary>
        /// Three-argument action counterpart of ActionClosure2: it calls Target with a1, a2 and a3
        /// in order and always returns null.
        /// </summary>
        [Serializable]
        internal class ActionClosure3<T1,T2,T3> : OptimizedClosures.FSharpFunc<T1,T2,T3,Unit> {
            public Action<T1,T2,T3> Target;
            internal ActionClosure3 (Action<T1,T2,T3> action) {
                this.Target = action;
            }
            public override Unit Invoke(T1 a1,T2 a2,T3 a3) { 
                    this.Target.Invoke(a1,a2,a3);
                    return null; 
                }
        }

        [Serializable]
        internal partial class FuncClosure3<T1,T2,T3,U> : OptimizedClosures.FSharpFunc<T1,T2,T3,U> {
            /// <summary>
            /// Three-argument Func seen from F# as a curried function; Invoke calls it.
            /// </summary>
            public Func<T1,T2,T3,U> Target;
            /// <summary>
            /// Stores the delegate without a null check; a null func only fails later, when Invoke
            /// runs.
            /// </summary>
            internal FuncClosure3 (Func<T1,T2,T3,U> func) {
                this.Target = func;
            }
            public override U Invoke(T1 a1,T2 a2,T3 a3) { return this.Target.Invoke(a1,a2,a3); }
        }

        /// <summary>
        /// Four-argument action form: Target receives a1 to a4 in order, and the result is always
        /// null.
        /// </summary>
        [Serializable]
        internal class ActionClosure4<T1,T2,T3,T4> : OptimizedClosures.FSharpFunc<T1,T2,T3,T4,Unit> {
            public Action<T1,T2,T3,T4> Target;
            internal ActionClosure4 (Action<T1,T2,T3,T4> action) {
                this.Target = action;
            }
            public override Unit Invoke(T1 a1,T2 a2,T3 a3,T4 a4) { 
                this.Target.Invoke(a1,a2,a3,a4);
                return null; 
                }
        }
        
        [Serializable]
        internal partial class FuncClosure4<T1,T2,T3,T4,U> : OptimizedClosures.FSharpFunc<T1,T2,T3,T4,U> {
            /// <summary>
            /// Four-argument Func form; a full four-argument call goes directly to Target, while
            /// fewer arguments build partial applications through the base class.
            /// </summary>
            public Func<T1,T2,T3,T4,U> Target;
            internal FuncClosure4 (Func<T1,T2,T3,T4,U> func) {
                this.Target = func;
            }
            public override U Invoke(T1 a1,T2 a2,T3 a3,T4 a4) { return this.Target.Invoke(a1,a2,a3,a4); }
        }

        [Serializable]
        internal partial class UnitFuncThunk<U> : FSharpFunc<Unit,U> {
            /// <summary>
            /// Same shape and behavior as UnitFuncClosure: the unit argument is ignored and Target
            /// is called on every Invoke.
            /// </summary>
            public Func<U> Target;
            internal UnitFuncThunk (Func<U> func) {
                this.Target = func;
            }
            public override U Invoke(Unit unitVar) { return this.Target.Invoke(); }
        }

        [Serializable]
        internal partial class FuncAdapter1<T1,U> : FSharpFunc<T1,U> {
            /// <summary>
            /// Same behavior as FuncClosure1: its single argument goes straight to Target and the
            /// result is returned unchanged.
            /// </summary>
            public Func<T1,U> Target;
            internal FuncAdapter1 (Func<T1,U> func) {
                this.Target = func;
            }
            public override U Invoke(T1 a1) { return this.Target.Invoke(a1); }
        }

        /// This represents a two-arguments as a one-argument action value in an F# closure type, where the function expects a tuple of arguments.
        [Serializable]
        internal class TupledActionClosure2<T1,T2> : FSharpFunc<Tuple<T1,T2>,Unit> {
            public Action<T1,T2> Target;
            internal TupledActionClosure2 (Action<T1,T2> action) {
                this.Target = action;
            }
            /// <summary>
            /// Reads Item1 and Item2, then calls Target; a null tuple throws NullReferenceException
            /// at the Item1 read, before Target runs.
            /// </summary>
            public override Unit Invoke(Tuple<T1,T2> tupledArg) { 
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                this.Target.Invoke(a,b);
                return null;
            }
        }
        
        /// This represents a two-arguments as a one-argument function value in an F# closure type, where the function expects a tuple of arguments.
        [Serializable]
        internal class TupledFuncClosure2<T1,T2,U> : FSharpFunc<Tuple<T1,T2>,U> {
            public Func<T1,T2,U> Target;
            internal TupledFuncClosure2 (Func<T1,T2,U> func) {
                this.Target = func;
            }
            /// <summary>
            /// Example: Target (a, b) =&gt; a + b with Tuple.Create(3, 4) returns 7; since the
            /// argument is one tuple, there is no partial application as there is with
            /// FuncClosure2.
            /// </summary>
            public override U Invoke(Tuple<T1,T2> tupledArg) {
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                return this.Target.Invoke(a,b);
            }
        }

        /// This represents a three-arguments as a one-argument action value in an F# closure type, where the function expects a tuple of arguments.
        [Serializable]
        internal class TupledActionClosure3<T1,T2,T3> : FSharpFunc<Tuple<T1,T2,T3>,Unit> {
            public Action<T1,T2,T3> Target;
            internal TupledActionClosure3 (Action<T1,T2,T3> action) {
                this.Target = action;
            }
            /// <summary>
            /// Items are passed to Target in tuple order, Item1 first, and the method always
            /// returns null.
            /// </summary>
            public override Unit Invoke(Tuple<T1,T2,T3> tupledArg ) { 
                    T1 a = tupledArg.Item1;
                    T2 b = tupledArg.Item2;
                    T3 c = tupledArg.Item3;
                    this.Target.Invoke(a,b,c);
                    return null;
                }
        }

        /// <summary>
        /// Three-item tuple version: Item1 to Item3 go to Target in order, and its result is
        /// returned.
        /// </summary>
        [Serializable]
        internal class TupledFuncClosure3<T1,T2,T3,U> : FSharpFunc<Tuple<T1,T2,T3>,U> {
            public Func<T1,T2,T3,U> Target;
            internal TupledFuncClosure3 (Func<T1,T2,T3,U> func) {
                this.Target = func;
            }
            public override U Invoke(Tuple<T1,T2,T3> tupledArg) {
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                T3 c = tupledArg.Item3;
                return this.Target.Invoke(a,b,c);
            }
        }

        /// <summary>
        /// Four-item tuple action: Item1 to Item4 are unpacked in order, Target is called, and null
        /// is returned.
        /// </summary>
        [Serializable]
        internal class TupledActionClosure4<T1,T2,T3,T4> : FSharpFunc<Tuple<T1,T2,T3,T4>,Unit> {
            public Action<T1,T2,T3,T4> Target;
            internal TupledActionClosure4 (Action<T1,T2,T3,T4> action) {
                this.Target = action;
            }
            public override Unit Invoke(Tuple<T1,T2,T3,T4> tupledArg ) { 
                    T1 a = tupledArg.Item1;
                    T2 b = tupledArg.Item2;
                    T3 c = tupledArg.Item3;
                    T4 d = tupledArg.Item4;
                    this.Target.Invoke(a,b,c,d);
                    return null; 
                }
        }

        /// <summary>
        /// Four-item tuple function: with Target (a, b, c, d) =&gt; a + b + c + d, Tuple.Create(1,
        /// 2, 3, 4) gives 10.
        /// </summary>
        [Serializable]
        internal class TupledFuncClosure4<T1,T2,T3,T4,U> : FSharpFunc<Tuple<T1,T2,T3,T4>,U> {
            public Func<T1,T2,T3,T4,U> Target;
            internal TupledFuncClosure4 (Func<T1,T2,T3,T4,U> func) {
                this.Target = func;
            }
            public override U Invoke(Tuple<T1,T2,T3,T4> tupledArg) { 
                T1 a = tupledArg.Item1;
                T2 b = tupledArg.Item2;
                T3 c = tupledArg.Item3;
                T4 d = tupledArg.Item4;
                return this.Target.Invoke(a,b,c,d);
            }
        }
    }
}
