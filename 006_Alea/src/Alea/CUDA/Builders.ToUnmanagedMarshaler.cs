/*
 * Marshals a managed value into unmanaged memory at a pointer, guided by an IR type: MarshalValue
 * checks that the builder is active, tries the builder's marshal rules in list order and calls
 * FormatTypeName when none applies. MarshalDispatcher and MarshalInvoker turn that three-argument
 * call into a curried function of IR type, then value, then pointer. The Int, Long and ULong
 * adapters retype a function that takes the value as object so it can be called with an int, long
 * or ulong, boxing the number on the way. The three closures that capture a type, value and handle
 * each run one ICustomToUnmanagedMarshaler against that triple and return its option result.
 * ToUnmanagedMarshalerFactory supplies a builder on demand.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Alea.CUDA;
using static Alea.CUDA.Constructs;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        public sealed partial class ToUnmanagedMarshaler : OverloadableBuilder<Type, ICustomToUnmanagedMarshaler>
        {
            /// <summary>
            /// Writes value b, described by IR type a, to pointer c by handing all three to the
            /// first marshal rule that accepts them. MarshalInvoker.Invoke is the caller shown
            /// here, so the curried chain built by MarshalDispatcher ends in this method.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
            internal void MarshalValue(IRType a, object b, IntPtr c)
            {
                // Keeps a typed reference to this builder for the rule list and the failure
                // report.
                // A null value stays null rather than being replaced. Rules receive it as given
                // and must handle null themselves.
                object d = null;
                if (b != null)
                {
                    d = b;
                }
                // The activation check on the builder held by SelfRef runs before the rule list is
                // built, so no rule sees the pointer unless the check passes.
                LanguagePrimitives.IntrinsicFunctions.CheckThis(SelfRef.contents).CheckActivation();
                // TryPick applies the PhaseApplier, which holds this builder, the IR type, pointer
                // and value, to each rule from BuildMarshalRules in list order and stops at the
                // first that returns Some, so later rules are skipped. A null result is None:
                // every rule returned None or the list was empty.
                if (ListModule.TryPick<FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>, Unit>(new PhaseApplier(this, a, c, d), this.BuildMarshalRules<IRType, object>()) == null)
                {
                    // Reached only when no rule matched, including an empty rule list. The IR type
                    // and value go to FormatTypeName, and its result is discarded.
                    this.FormatTypeName<Unit>(a, d);
                }
            }
        }

        /// <summary>
        /// Wraps builder creation as an F# function of unit.
        /// </summary>
        [Serializable]
        internal class ToUnmanagedMarshalerFactory : FSharpFunc<Unit, ToUnmanagedMarshaler>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ToUnmanagedMarshalerFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override ToUnmanagedMarshaler Invoke(Unit a)
            {
                // Every call returns a new, separate builder; none is cached or shared between
                // calls.
                return new ToUnmanagedMarshaler();
            }
        }

        /// <summary>
        /// Two-argument closure that fixes one builder and one IR type, leaving value and pointer
        /// open.
        /// </summary>
        [Serializable]
        internal class MarshalInvoker : OptimizedClosures.FSharpFunc<object, IntPtr, Unit>
        {
            /// <summary>
            /// Builder whose MarshalValue receives every call made through this closure.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler Marshaler;
            /// <summary>
            /// IR type fixed at construction and passed first on every call.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Alea.CUDA.Constructs.IRType Type;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MarshalInvoker(ToUnmanagedMarshaler a, Alea.CUDA.Constructs.IRType b)
            {
                this.Marshaler = a;
                this.Type = b;
            }

            /// <summary>
            /// When value and pointer arrive together, the call goes straight to MarshalValue. The
            /// single-argument Invoke inherited from the OptimizedClosures base returns a closure
            /// over the value that later lands here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(object a, IntPtr b)
            {
                Marshaler.MarshalValue(Type, a, b);
                // Compiled F# represents unit as null, so null is the unit result.
                return null;
            }
        }

        /// <summary>
        /// Pointer stage of the chain built by ArgCurryAdapter; it forwards the IntPtr unchanged
        /// and returns the inner result.
        /// </summary>
        [Serializable]
        internal class NativeIntAdapter : FSharpFunc<IntPtr, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, Unit> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NativeIntAdapter(FSharpFunc<IntPtr, Unit> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr a)
            {
                return Inner.Invoke(a);
            }
        }

        /// <summary>
        /// Lets a function that takes its value as object be called with a value of any type a.
        /// </summary>
        [Serializable]
        internal class ArgCurryAdapter<a> : FSharpFunc<a, FSharpFunc<IntPtr, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ArgCurryAdapter(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<IntPtr, Unit> Invoke(a arg10)
            {
                // Passing arg10 as object boxes it when a is a value type, so each call with, for
                // example, an int allocates a box.
                FSharpFunc<IntPtr, Unit> b = Inner.Invoke(arg10);
                // The caller receives a NativeIntAdapter, not the inner function itself; calling
                // it only forwards the pointer.
                return new NativeIntAdapter(b);
            }
        }

        /// <summary>
        /// Curried entry point: IR type, then value, then pointer. The first stage fixes the IR
        /// type through MarshalInvoker on the captured marshaler.
        /// </summary>
        [Serializable]
        internal class MarshalDispatcher<a> : FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<a, FSharpFunc<IntPtr, Unit>>>
        {
            /// <summary>
            /// Captured builder, given to every MarshalInvoker that Invoke creates.
            /// </summary>
            public ToUnmanagedMarshaler Marshaler;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MarshalDispatcher(ToUnmanagedMarshaler b)
            {
                this.Marshaler = b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a, FSharpFunc<IntPtr, Unit>> Invoke(Alea.CUDA.Constructs.IRType b)
            {
                // One MarshalInvoker per IR type fixes that type for every later value and
                // pointer. Example: Invoke(t), then Invoke(v), then Invoke(p) ends as
                // MarshalValue(t, v, p) on the captured builder.
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> c = new MarshalInvoker(Marshaler, b);
                return new ArgCurryAdapter<a>(c);
            }
        }

        /// <summary>
        /// Closure over one marshalling request that runs a custom marshaler supplied as a plain
        /// object.
        /// </summary>
        [Serializable]
        internal class CustomAttributeMarshaler : FSharpFunc<object, FSharpOption<Unit>>
        {
            public Alea.CUDA.Constructs.IRType Type;
            public object Value;
            public IntPtr Handle;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomAttributeMarshaler(Alea.CUDA.Constructs.IRType a, object b, IntPtr c)
            {
                this.Type = a;
                this.Value = b;
                this.Handle = c;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Unit> Invoke(object a)
            {
                // UnboxGeneric casts the object to ICustomToUnmanagedMarshaler, so an object that
                // does not implement it fails with a cast exception instead of yielding None. The
                // captured type, value and handle pass through unchanged.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomToUnmanagedMarshaler>(a).Marshal(Type, Value, Handle);
            }
        }

        /// <summary>
        /// Closure over one marshalling request that runs a custom marshaler already typed as
        /// ICustomToUnmanagedMarshaler.
        /// </summary>
        [Serializable]
        internal class MarshalDispatch : FSharpFunc<ICustomToUnmanagedMarshaler, FSharpOption<Unit>>
        {
            public Alea.CUDA.Constructs.IRType Type;
            public object Value;
            public IntPtr Handle;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MarshalDispatch(Alea.CUDA.Constructs.IRType a, object b, IntPtr c)
            {
                this.Type = a;
                this.Value = b;
                this.Handle = c;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Unit> Invoke(ICustomToUnmanagedMarshaler a)
            {
                // Exactly one Marshal call, with the option returned as-is; there is no fallback
                // here when it is None.
                return a.Marshal(Type, Value, Handle);
            }
        }

        /// <summary>
        /// Behaves the same as MarshalDispatch: same captured triple, same single Marshal call, and
        /// the option is returned unchanged.
        /// </summary>
        [Serializable]
        internal class GenericMarshalerLookup : FSharpFunc<ICustomToUnmanagedMarshaler, FSharpOption<Unit>>
        {
            public Alea.CUDA.Constructs.IRType Type;
            public object Value;
            public IntPtr Handle;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GenericMarshalerLookup(Alea.CUDA.Constructs.IRType a, object b, IntPtr c)
            {
                this.Type = a;
                this.Value = b;
                this.Handle = c;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Unit> Invoke(ICustomToUnmanagedMarshaler a)
            {
                return a.Marshal(Type, Value, Handle);
            }
        }

        /// <summary>
        /// Pointer stage for LongArgAdapter; it forwards the IntPtr to the stored function
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class NativeIntRelay : FSharpFunc<IntPtr, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, Unit> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NativeIntRelay(FSharpFunc<IntPtr, Unit> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr a)
            {
                return Inner.Invoke(a);
            }
        }

        /// <summary>
        /// Retypes an object-valued function so it can be called with a long.
        /// </summary>
        [Serializable]
        internal class LongArgAdapter : FSharpFunc<long, FSharpFunc<IntPtr, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LongArgAdapter(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<IntPtr, Unit> Invoke(long a)
            {
                // The long is boxed as Int64 before it reaches Inner, so a rule inspecting the
                // value sees Int64: 5L arrives as a boxed Int64, not Int32.
                FSharpFunc<IntPtr, Unit> b = Inner.Invoke(a);
                return new NativeIntRelay(b);
            }
        }

        /// <summary>
        /// Changes only the value stage of an IR type, then object, then pointer function. Example:
        /// with a MarshalDispatcher&lt;object&gt; as Inner, which has that shape, Invoke(t), then
        /// Invoke(7L), then Invoke(p) reaches MarshalValue(t, boxed 7L, p).
        /// </summary>
        [Serializable]
        internal class IRTypeToLongAdapter : FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<long, FSharpFunc<IntPtr, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeToLongAdapter(FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> a)
            {
                this.Inner = a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<long, FSharpFunc<IntPtr, Unit>> Invoke(Alea.CUDA.Constructs.IRType a)
            {
                // The IR type is applied to Inner at once, and only the following value stage is
                // wrapped.
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> b = Inner.Invoke(a);
                return new LongArgAdapter(b);
            }
        }

        [Serializable]
        internal class NativeIntForwarder : FSharpFunc<IntPtr, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, Unit> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NativeIntForwarder(FSharpFunc<IntPtr, Unit> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr a)
            {
                return Inner.Invoke(a);
            }
        }

        /// <summary>
        /// Retypes an object-valued function so it can be called with a ulong.
        /// </summary>
        [Serializable]
        internal class ULongArgAdapter : FSharpFunc<ulong, FSharpFunc<IntPtr, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ULongArgAdapter(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<IntPtr, Unit> Invoke(ulong a)
            {
                // The ulong is boxed as UInt64, so even a value above long.MaxValue, such as
                // 18446744073709551615, reaches Inner without conversion or overflow.
                FSharpFunc<IntPtr, Unit> b = Inner.Invoke(a);
                return new NativeIntForwarder(b);
            }
        }

        /// <summary>
        /// Same as IRTypeToLongAdapter but for ulong values; the IR type goes to Inner unchanged.
        /// </summary>
        [Serializable]
        internal class IRTypeToULongAdapter : FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<ulong, FSharpFunc<IntPtr, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeToULongAdapter(FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> a)
            {
                this.Inner = a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<ulong, FSharpFunc<IntPtr, Unit>> Invoke(Alea.CUDA.Constructs.IRType a)
            {
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> b = Inner.Invoke(a);
                return new ULongArgAdapter(b);
            }
        }

        /// <summary>
        /// Pointer stage for IntArgAdapter; it forwards the IntPtr to the stored function
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class NativeIntBridge : FSharpFunc<IntPtr, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, Unit> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NativeIntBridge(FSharpFunc<IntPtr, Unit> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr a)
            {
                return Inner.Invoke(a);
            }
        }

        /// <summary>
        /// Retypes an object-valued function so it can be called with an int.
        /// </summary>
        [Serializable]
        internal class IntArgAdapter : FSharpFunc<int, FSharpFunc<IntPtr, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntArgAdapter(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<IntPtr, Unit> Invoke(int a)
            {
                // The int is boxed as Int32, so rules see Int32 rather than a widened long.
                FSharpFunc<IntPtr, Unit> b = Inner.Invoke(a);
                return new NativeIntBridge(b);
            }
        }

        /// <summary>
        /// Same as IRTypeToLongAdapter but for int values; the IR type goes to Inner unchanged and
        /// only the value stage is wrapped.
        /// </summary>
        [Serializable]
        internal class IRTypeToIntAdapter : FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<int, FSharpFunc<IntPtr, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeToIntAdapter(FSharpFunc<Alea.CUDA.Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> a)
            {
                this.Inner = a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<IntPtr, Unit>> Invoke(Alea.CUDA.Constructs.IRType a)
            {
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> b = Inner.Invoke(a);
                return new IntArgAdapter(b);
            }
        }

        /// <summary>
        /// Final pointer stage that forwards the IntPtr unchanged and returns the stored function's
        /// unit result, nothing more.
        /// </summary>
        [Serializable]
        internal class NativeIntChain : FSharpFunc<IntPtr, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, Unit> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NativeIntChain(FSharpFunc<IntPtr, Unit> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IntPtr a)
            {
                return Inner.Invoke(a);
            }
        }

        [Serializable]
        internal partial class UInt32PointerClosure : FSharpFunc<uint, FSharpFunc<IntPtr, Unit>>
        {
            /// <summary>
            /// Function that receives the value as object, in the same role as Inner on
            /// IntArgAdapter.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;
        }
    }
}
