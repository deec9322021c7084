/*
 * Supplies small F# function objects that the Alea memory-copy and JIT-monitoring code passes
 * around. Some raise an exception built from a message string, some take their arguments one at a
 * time, one adds two integer triples element by element, and one maps a copy's direction to a
 * triple read from embedded data. Two holder classes append to a list on the owner object they
 * store. The one-at-a-time wrappers come in outer/inner pairs: the outer Invoke applies its stored
 * function to the first argument and wraps the result in the inner adapter, so
 * f.Invoke(x).Invoke(y) reaches the stored function with both values in that order.
 */
using System;

namespace Licensing
{
    /// <summary>
    /// Holds only nested types and has no members of its own; every class below is reached by name
    /// through it.
    /// </summary>
    static class FunctionClosures
    {
        [Serializable]
        internal class ThrowingStringToDirection : Microsoft.FSharp.Core.FSharpFunc<string, Alea.MemoryCopyDirection>
        {
            internal ThrowingStringToDirection() { }
            /// <summary>
            /// Never returns a value. For any message it throws a plain System.Exception carrying
            /// that message, so the MemoryCopyDirection return type only satisfies the function
            /// signature. A null message gives the exception its default text rather than failing
            /// here.
            /// </summary>
            public override Alea.MemoryCopyDirection Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Takes the second argument of a two-step MemorySpace function and passes it to the
        /// function produced by the first step. SpaceToDirectionCurry creates it.
        /// </summary>
        [Serializable]
        internal class SpaceToDirectionAdapter : Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection> Inner;
            internal SpaceToDirectionAdapter(Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection> inner)
            {
                this.Inner = inner;
            }
            public override Alea.MemoryCopyDirection Invoke(Alea.MemorySpace second)
            {
                return this.Inner.Invoke(second);
            }
        }

        /// <summary>
        /// Takes two MemorySpace values one at a time. For example, curry.Invoke(a).Invoke(b)
        /// yields the same direction as Inner.Invoke(a).Invoke(b), with a wrapper object added
        /// between the two steps.
        /// </summary>
        [Serializable]
        internal class SpaceToDirectionCurry : Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection>> Inner;
            internal SpaceToDirectionCurry(Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection> Invoke(Alea.MemorySpace first)
            {
                // The stored function runs as soon as the first argument arrives, so any work or
                // exception in its first stage happens here and not when the second argument is
                // supplied.
                Microsoft.FSharp.Core.FSharpFunc<Alea.MemorySpace, Alea.MemoryCopyDirection> next = this.Inner.Invoke(first);
                // Builds a new adapter on every call, so each partially applied function is
                // independent of the others.
                return new FunctionClosures.SpaceToDirectionAdapter(next);
            }
        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class InfoCollectorAdder
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Alea.MemoryCopyInfoCollector @this;
            public InfoCollectorAdder(Alea.MemoryCopyInfoCollector owner)
            {
                this.@this = owner;
            }
            /// <summary>
            /// Appends in call order and does not check for duplicates, so the same info added
            /// twice appears twice.
            /// </summary>
            internal void AddInfo(Alea.MemoryCopyInfo info)
            {
                this.@this.infos.Add(info);
            }
        }

        /// <summary>
        /// A function that prints one MemoryCopyInfo per call to standard output and returns Unit,
        /// suitable for iterating over a sequence of infos.
        /// </summary>
        [Serializable]
        internal class InfoPrinter : Microsoft.FSharp.Core.FSharpFunc<Alea.MemoryCopyInfo, Microsoft.FSharp.Core.Unit>
        {
            internal InfoPrinter() { }
            public override Microsoft.FSharp.Core.Unit Invoke(Alea.MemoryCopyInfo info)
            {
                // The format text comes from the string pool and is parsed again on each call. Its
                // placeholders must accept exactly one MemoryCopyInfo, as the type arguments
                // declare, or formatting fails at run time.
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Alea.MemoryCopyInfo, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> clo1 = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Alea.MemoryCopyInfo, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Alea.MemoryCopyInfo>(StringPool.ReadString(2897));
                // Builds a printer bound to Console.Out that waits for the info; applying it
                // writes the formatted text followed by a line terminator.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<Alea.MemoryCopyInfo, Microsoft.FSharp.Core.Unit>>(System.Console.Out, clo1).Invoke(info);
            }
        }

        [Serializable]
        internal class ThrowingStringToUnit1 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal ThrowingStringToUnit1() { }
            /// <summary>
            /// Same behaviour as the direction-typed thrower but typed to return Unit: every call
            /// throws System.Exception with the given message.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// The second stage of a two-integer function. It hands the second int to the function
        /// produced by the first stage and returns its Unit result.
        /// </summary>
        [Serializable]
        internal class IntToUnitAdapter1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Inner;
            internal IntToUnitAdapter1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int second)
            {
                return this.Inner.Invoke(second);
            }
        }

        /// <summary>
        /// Takes two ints one at a time. For example, curry.Invoke(3).Invoke(4) calls
        /// Inner.Invoke(3) and then applies the result to 4.
        /// </summary>
        [Serializable]
        internal class IntToUnitCurry1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> Inner;
            internal IntToUnitCurry1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int first)
            {
                // The first stage runs immediately on the first int, before any second argument
                // exists.
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(first);
                return new FunctionClosures.IntToUnitAdapter1(next);
            }
        }

        [Serializable]
        internal class ThrowingStringToUnit2 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal ThrowingStringToUnit2() { }
            /// <summary>
            /// Throws System.Exception with the message on every call; the Unit return type is
            /// never produced.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Forwards the second int unchanged to the function made from the first; it pairs with
        /// IntToUnitCurry2.
        /// </summary>
        [Serializable]
        internal class IntToUnitAdapter2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Inner;
            internal IntToUnitAdapter2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int second)
            {
                return this.Inner.Invoke(second);
            }
        }

        /// <summary>
        /// Two-step int function. Applying 1 then 2 runs Inner.Invoke(1).Invoke(2) with one extra
        /// wrapper allocated per first application.
        /// </summary>
        [Serializable]
        internal class IntToUnitCurry2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> Inner;
            internal IntToUnitCurry2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int first)
            {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(first);
                return new FunctionClosures.IntToUnitAdapter2(next);
            }
        }

        [Serializable]
        internal class ThrowingStringToUnit3 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal ThrowingStringToUnit3() { }
            /// <summary>
            /// Every call ends in a System.Exception carrying the message; nothing is returned.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Last stage of IntToUnitCurry3; it passes the second int straight to the stored function.
        /// </summary>
        [Serializable]
        internal class IntToUnitAdapter3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Inner;
            internal IntToUnitAdapter3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int second)
            {
                return this.Inner.Invoke(second);
            }
        }

        /// <summary>
        /// Curried two-int function whose first application evaluates Inner.Invoke(first) at once
        /// and returns an IntToUnitAdapter3 around the result.
        /// </summary>
        [Serializable]
        internal class IntToUnitCurry3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> Inner;
            internal IntToUnitCurry3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int first)
            {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(first);
                return new FunctionClosures.IntToUnitAdapter3(next);
            }
        }

        /// <summary>
        /// Final stage of the three-int chain started by IntCurry3; it receives the third int and
        /// returns the stored function's Unit result.
        /// </summary>
        [Serializable]
        internal class IntToUnitThirdAdapter : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Inner;
            internal IntToUnitThirdAdapter(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int third)
            {
                return this.Inner.Invoke(third);
            }
        }

        /// <summary>
        /// Middle stage of the three-int chain. It applies the stored function to the second int
        /// and wraps what comes back so the third int can follow.
        /// </summary>
        [Serializable]
        internal class IntToUnitCurryAdapter : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> Inner;
            internal IntToUnitCurryAdapter(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int second)
            {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(second);
                return new FunctionClosures.IntToUnitThirdAdapter(next);
            }
        }

        /// <summary>
        /// Three ints supplied one at a time. For example, f.Invoke(1).Invoke(2).Invoke(3) runs
        /// Inner.Invoke(1), applies its result to 2, then that result to 3. Each of the three
        /// stages runs when its argument arrives.
        /// </summary>
        [Serializable]
        internal class IntCurry3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>> Inner;
            internal IntCurry3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> Invoke(int first)
            {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> next = this.Inner.Invoke(first);
                // Wraps the partially applied function in the middle-stage adapter, giving two
                // more wrapper levels before the Unit result.
                return new FunctionClosures.IntToUnitCurryAdapter(next);
            }
        }

        /// <summary>
        /// Adds a fixed triple of offsets to any incoming triple, element by element.
        /// </summary>
        [Serializable]
        internal class TupleOffsetAdder : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<int, int, int>, System.Tuple<int, int, int>>
        {
            /// <summary>
            /// Offsets captured when the adder is built, usually by TupleOffsetCurry. They are
            /// public fields, so code holding the adder can change them between calls.
            /// </summary>
            public int OffsetA;
            public int OffsetB;
            public int OffsetC;
            internal TupleOffsetAdder(int offsetA, int offsetB, int offsetC)
            {
                this.OffsetA = offsetA;
                this.OffsetB = offsetB;
                this.OffsetC = offsetC;
            }
            /// <summary>
            /// A null tuple throws NullReferenceException when its items are read.
            /// </summary>
            public override System.Tuple<int, int, int> Invoke(System.Tuple<int, int, int> tupledArg)
            {
                int a = tupledArg.Item1;
                int b = tupledArg.Item2;
                int c = tupledArg.Item3;
                int a1 = this.OffsetA;
                int b1 = this.OffsetB;
                int c1 = this.OffsetC;
                // For example, offsets (10, 20, 30) and input (1, 2, 3) give (11, 22, 33). In an
                // unchecked context, a sum past int.MaxValue wraps to a negative number instead of
                // throwing.
                return new System.Tuple<int, int, int>(a1 + a, b1 + b, c1 + c);
            }
        }

        /// <summary>
        /// Two-triple addition taken one triple at a time. curry.Invoke(t1).Invoke(t2) is the
        /// element-wise sum of t1 and t2, and swapping them gives the same result.
        /// </summary>
        [Serializable]
        internal class TupleOffsetCurry : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<int, int, int>, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<int, int, int>, System.Tuple<int, int, int>>>
        {
            internal TupleOffsetCurry() { }
            public override Microsoft.FSharp.Core.FSharpFunc<System.Tuple<int, int, int>, System.Tuple<int, int, int>> Invoke(System.Tuple<int, int, int> tupledArg)
            {
                int a = tupledArg.Item1;
                int b = tupledArg.Item2;
                int c = tupledArg.Item3;
                int a1 = a;
                int b1 = b;
                int c1 = c;
                // The first triple becomes the adder's offsets; a new adder is created for each
                // first triple.
                return new FunctionClosures.TupleOffsetAdder(a1, b1, c1);
            }
        }

        /// <summary>
        /// Chooses one of three fixed integer triples from embedded data according to the copy
        /// direction recorded in a MemoryCopyInfo.
        /// </summary>
        [Serializable]
        internal class DirectionToOffsetTuple : Microsoft.FSharp.Core.FSharpFunc<Alea.MemoryCopyInfo, System.Tuple<int, int, int>>
        {
            internal DirectionToOffsetTuple() { }
            public override System.Tuple<int, int, int> Invoke(Alea.MemoryCopyInfo info)
            {
                // The union tag selects the block. Tag 1 and tag 2 each have their own triple, and
                // every other tag falls to the default triple.
                switch (Alea.MemoryCopyDirection.Get(info).Tag)
                {
                    case 1:
                        // Each triple is three 4-byte ints at consecutive offsets. The three
                        // blocks sit back to back with the default block first, so changing one
                        // offset without its neighbours misaligns the read.
                        return new System.Tuple<int, int, int>(EmbeddedData.ReadInt32(45248), EmbeddedData.ReadInt32(45252), EmbeddedData.ReadInt32(45256));
                    case 2:
                        return new System.Tuple<int, int, int>(EmbeddedData.ReadInt32(45260), EmbeddedData.ReadInt32(45264), EmbeddedData.ReadInt32(45268));
                    default:
                        // Also covers any tag value beyond 2, so an unexpected direction still
                        // yields a triple instead of throwing.
                        return new System.Tuple<int, int, int>(EmbeddedData.ReadInt32(45236), EmbeddedData.ReadInt32(45240), EmbeddedData.ReadInt32(45244));
                }
            }
        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class CompilationLogAdder
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Alea.JITCompileMonitor @this;
            public CompilationLogAdder(Alea.JITCompileMonitor owner)
            {
                this.@this = owner;
            }
            /// <summary>
            /// Appends in call order with no duplicate check; a null string is added like any other
            /// value.
            /// </summary>
            internal void AddCompilation(string compilation)
            {
                this.@this.compilations.Add(compilation);
            }
        }

        [Serializable]
        internal class ThrowingStringToUnit4 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal ThrowingStringToUnit4() { }
            /// <summary>
            /// Always throws System.Exception with the message and never returns Unit.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Second stage paired with IntToUnitCurry4; it applies the stored function to the second
        /// int.
        /// </summary>
        [Serializable]
        internal class IntToUnitAdapter4 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Inner;
            internal IntToUnitAdapter4(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int second)
            {
                return this.Inner.Invoke(second);
            }
        }

        /// <summary>
        /// Curried two-int function. Its first call evaluates Inner.Invoke(first) immediately and
        /// returns an IntToUnitAdapter4 that waits for the second int.
        /// </summary>
        [Serializable]
        internal class IntToUnitCurry4 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> Inner;
            internal IntToUnitCurry4(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int first)
            {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(first);
                return new FunctionClosures.IntToUnitAdapter4(next);
            }
        }

        [Serializable]
        internal class ThrowingStringToUnit5 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal ThrowingStringToUnit5() { }
            /// <summary>
            /// Throws System.Exception carrying the message on every call.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Final stage for IntToUnitCurry5; it passes its int to the stored function and returns
        /// that function's Unit result.
        /// </summary>
        [Serializable]
        internal class IntToUnitAdapter5 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Inner;
            internal IntToUnitAdapter5(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int second)
            {
                return this.Inner.Invoke(second);
            }
        }

        /// <summary>
        /// Two ints taken one at a time. For example, Invoke(5).Invoke(6) equals
        /// Inner.Invoke(5).Invoke(6).
        /// </summary>
        [Serializable]
        internal class IntToUnitCurry5 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> Inner;
            internal IntToUnitCurry5(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> Invoke(int first)
            {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(first);
                // A fresh adapter is returned per first argument, so each partial application
                // holds its own inner function.
                return new FunctionClosures.IntToUnitAdapter5(next);
            }
        }
    }
}
