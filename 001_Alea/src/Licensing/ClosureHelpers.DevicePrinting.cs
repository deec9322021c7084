/*
 * Wraps curried F# functions so that each partial application stays wrapped until the last
 * argument arrives. Each class holds one inner function of the same curried type in its Inner
 * field. Each Invoke hands its single argument to Inner and wraps the returned partial function in
 * the class for the next, shorter arity. The one-argument classes end the chain by passing their
 * argument to Inner and returning its Unit. No class stores arguments, so each step calls Inner
 * right away, in argument order.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Licensing
{
    static partial class ClosureHelpers
    {
        /// <summary>
        /// Entry point of a two-step chain taking a double, then a ulong; the first step's result
        /// is handed to UlongActionForwarder.
        /// </summary>
        [Serializable]
        internal class PrintMemoryLine : FSharpFunc<double,FSharpFunc<ulong,Unit>>
        {
            /// <summary>
            /// Hidden from debugger variable views only; it is still a public, writable field, so
            /// reassigning it changes every later Invoke on this instance.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<double,FSharpFunc<ulong,Unit>> Inner;
            /// <summary>
            /// The inner function is not checked for null; a null Inner only fails later, when
            /// Invoke dereferences it.
            /// </summary>
            internal PrintMemoryLine(FSharpFunc<double,FSharpFunc<ulong,Unit>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Calls Inner with the double at once, so any work the inner function does on its
            /// first argument happens here, not when the ulong is supplied.
            /// </summary>
            public override FSharpFunc<ulong,Unit> Invoke(double value)
            {
                return new UlongActionForwarder(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Final step for int-taking chains: it forwards one int and returns whatever Unit the
        /// inner function gives back.
        /// </summary>
        [Serializable]
        internal class IntSink : FSharpFunc<int,Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> Inner;
            internal IntSink(FSharpFunc<int,Unit> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Calling this twice calls Inner twice; nothing is cached or deduplicated.
            /// </summary>
            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }
    
        /// <summary>
        /// Middle step of the PrintCoreLine chain, left after the first int is applied.
        /// </summary>
        [Serializable]
        internal class IntIntPartial : FSharpFunc<int,FSharpFunc<int,Unit>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,Unit>> Inner;
            internal IntIntPartial(FSharpFunc<int,FSharpFunc<int,Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,Unit> Invoke(int value)
            {
                // The inner function's partial result becomes the inner of a new IntSink, so the
                // chain stays wrapped until the last int.
                return new IntSink(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Three-int chain. For arguments 1, 2, 3: Invoke(1) calls Inner.Invoke(1) and wraps the
        /// result in IntIntPartial; that object's Invoke(2) wraps the next partial in IntSink;
        /// IntSink's Invoke(3) reaches the inner function's last step and returns Unit.
        /// </summary>
        [Serializable]
        internal class PrintCoreLine : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> Inner;
            internal PrintCoreLine(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Each call builds a fresh IntIntPartial, so one PrintCoreLine can be applied to
            /// several first arguments independently.
            /// </summary>
            public override FSharpFunc<int,FSharpFunc<int,Unit>> Invoke(int value)
            {
                return new IntIntPartial(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Final step of the PrintClockLine chain, taking the second double and returning Unit from
        /// the inner function.
        /// </summary>
        [Serializable]
        internal class DoubleSink : FSharpFunc<double,Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<double,Unit> Inner;
            internal DoubleSink(FSharpFunc<double,Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(double value)
            {
                return this.Inner.Invoke(value);
            }
        }
    
        /// <summary>
        /// Two-double chain: the first double goes to Inner immediately, and the partial result is
        /// wrapped in DoubleSink to wait for the second.
        /// </summary>
        [Serializable]
        internal class PrintClockLine : FSharpFunc<double,FSharpFunc<double,Unit>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<double,FSharpFunc<double,Unit>> Inner;
            internal PrintClockLine(FSharpFunc<double,FSharpFunc<double,Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<double,Unit> Invoke(double value)
            {
                // Any exception from the inner function's first step propagates from here before a
                // DoubleSink is created.
                return new DoubleSink(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Last link of the PrintTextureLine chain; it passes the sixth int through unchanged.
        /// </summary>
        [Serializable]
        internal class IntSinkRelay : FSharpFunc<int,Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> Inner;
            internal IntSinkRelay(FSharpFunc<int,Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }
    
        /// <summary>
        /// Fifth link of the PrintTextureLine chain; it wraps the partial in IntSinkRelay.
        /// </summary>
        [Serializable]
        internal class IntIntPartialRelay : FSharpFunc<int,FSharpFunc<int,Unit>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,Unit>> Inner;
            internal IntIntPartialRelay(FSharpFunc<int,FSharpFunc<int,Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,Unit> Invoke(int value)
            {
                return new IntSinkRelay(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Fourth link of the PrintTextureLine chain, taking the third of its ints.
        /// </summary>
        [Serializable]
        internal class IntChainPartial : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> Inner;
            internal IntChainPartial(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,Unit>> Invoke(int value)
            {
                return new IntIntPartialRelay(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Third link of the PrintTextureLine chain; it holds a four-int function and steps down to
        /// the three-int IntChainPartial.
        /// </summary>
        [Serializable]
        internal class IntChainPartialRelay : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>> Inner;
            internal IntChainPartialRelay(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> Invoke(int value)
            {
                return new IntChainPartial(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Second link of the PrintTextureLine chain, holding a five-int function once the first
        /// int has been applied.
        /// </summary>
        [Serializable]
        internal class IntDeepPartial : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>> Inner;
            internal IntDeepPartial(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>> Invoke(int value)
            {
                return new IntChainPartialRelay(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Six-int chain. Applying a, b, c, d, e, f passes through PrintTextureLine,
        /// IntDeepPartial, IntChainPartialRelay, IntChainPartial, IntIntPartialRelay and
        /// IntSinkRelay in that order, with one Inner call per int.
        /// </summary>
        [Serializable]
        internal class PrintTextureLine : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>>> Inner;
            internal PrintTextureLine(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>> Invoke(int value)
            {
                // Wrapping here, rather than returning the raw partial, keeps every later step
                // inside this file's classes.
                return new IntDeepPartial(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Last link of the PrintLayeredLine chain, returning the inner function's Unit for the
        /// fifth int.
        /// </summary>
        [Serializable]
        internal class IntSinkWrapper : FSharpFunc<int,Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> Inner;
            internal IntSinkWrapper(FSharpFunc<int,Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }
    
        /// <summary>
        /// Fourth link of the PrintLayeredLine chain.
        /// </summary>
        [Serializable]
        internal class IntIntPartialWrapper : FSharpFunc<int,FSharpFunc<int,Unit>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,Unit>> Inner;
            internal IntIntPartialWrapper(FSharpFunc<int,FSharpFunc<int,Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,Unit> Invoke(int value)
            {
                return new IntSinkWrapper(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Third link of the PrintLayeredLine chain; it maps a three-int function down to
        /// IntIntPartialWrapper.
        /// </summary>
        [Serializable]
        internal class IntChainWrapper : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> Inner;
            internal IntChainWrapper(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,Unit>> Invoke(int value)
            {
                return new IntIntPartialWrapper(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Second link of the PrintLayeredLine chain, holding the four-int partial left after the
        /// first int.
        /// </summary>
        [Serializable]
        internal class IntDeepWrapper : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>> Inner;
            internal IntDeepWrapper(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> Invoke(int value)
            {
                return new IntChainWrapper(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Five-int chain: PrintLayeredLine, IntDeepWrapper, IntChainWrapper, IntIntPartialWrapper
        /// and IntSinkWrapper each consume one int in turn.
        /// </summary>
        [Serializable]
        internal class PrintLayeredLine : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>> Inner;
            internal PrintLayeredLine(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>> Invoke(int value)
            {
                // The returned IntDeepWrapper owns only the partial function; the int just applied
                // is not kept anywhere.
                return new IntDeepWrapper(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Last link of the PrintBlockDimLine chain, forwarding the third int.
        /// </summary>
        [Serializable]
        internal class IntSinkAdapter : FSharpFunc<int,Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> Inner;
            internal IntSinkAdapter(FSharpFunc<int,Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }
    
        /// <summary>
        /// Second link of the PrintBlockDimLine chain, wrapping the remaining single-int function
        /// in IntSinkAdapter.
        /// </summary>
        [Serializable]
        internal class IntIntAdapter : FSharpFunc<int,FSharpFunc<int,Unit>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,Unit>> Inner;
            internal IntIntAdapter(FSharpFunc<int,FSharpFunc<int,Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,Unit> Invoke(int value)
            {
                return new IntSinkAdapter(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Three-int chain with the same shape as PrintCoreLine but its own classes:
        /// PrintBlockDimLine, then IntIntAdapter, then IntSinkAdapter.
        /// </summary>
        [Serializable]
        internal class PrintBlockDimLine : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> Inner;
            internal PrintBlockDimLine(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,FSharpFunc<int,Unit>> Invoke(int value)
            {
                return new IntIntAdapter(this.Inner.Invoke(value));
            }
        }
    
        /// <summary>
        /// Single-int final step that IntIntDecorator produces.
        /// </summary>
        [Serializable]
        internal class IntSinkDecorator : FSharpFunc<int,Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,Unit> Inner;
            internal IntSinkDecorator(FSharpFunc<int,Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }
    
        /// <summary>
        /// Two-int step: the first int goes to Inner, and the resulting one-int function is wrapped
        /// in IntSinkDecorator.
        /// </summary>
        [Serializable]
        internal class IntIntDecorator : FSharpFunc<int,FSharpFunc<int,Unit>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,Unit>> Inner;
            internal IntIntDecorator(FSharpFunc<int,FSharpFunc<int,Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int,Unit> Invoke(int value)
            {
                return new IntSinkDecorator(this.Inner.Invoke(value));
            }
        }
    
        [Serializable]
        internal partial class ThreeIntCurryWrapper : FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>>
        {
            /// <summary>
            /// Holds a three-int curried function; like the other wrappers, it is hidden from
            /// debugger views but stays publicly writable.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> Inner;
            /// <summary>
            /// Stores the function as given, with no null check.
            /// </summary>
            internal ThreeIntCurryWrapper(FSharpFunc<int,FSharpFunc<int,FSharpFunc<int,Unit>>> inner)
            {
                this.Inner = inner;
            }
        }
    }
}
