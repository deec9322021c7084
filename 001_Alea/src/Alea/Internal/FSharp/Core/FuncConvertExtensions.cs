/*
 * Converts .NET Action and Func delegates of up to four arguments into F# function values by
 * wrapping each delegate in a closure class from FSharpClosures. The ToFSharpFunc overloads return
 * curried shapes of nested FSharpFunc values, and the ToTupledFSharpFunc overloads return one
 * FSharpFunc whose input is a Tuple. Below them are small accessors for IR values and builders,
 * and a disposable wrapper that pins a managed array for native reads.
 */
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using System;
using Licensing;

namespace Alea.Internal.FSharp.Core
{
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Serializable]
    [SealedAttribute]
    [AbstractClass]
    internal static class FuncConvertExtensions
    {
        /// <summary>
        /// Curried form: applying the first argument yields a function that waits for the second,
        /// and an Action maps to a Unit result.
        /// </summary>
        internal static FSharpFunc<T1, FSharpFunc<T2, Unit>> ToFSharpFunc<T1, T2>(Action<T1, T2> func)
        {
            return new FSharpClosures.ActionClosure2<T1, T2>(func);
        }

        /// <summary>
        /// A zero-argument Func becomes a function from Unit, so F# code invokes it as f ().
        /// </summary>
        internal static FSharpFunc<Unit, TResult> ToFSharpFunc<TResult>(Func<TResult> func)
        {
            return new FSharpClosures.UnitFuncClosure<TResult>(func);
        }

        internal static FSharpFunc<T1, TResult> ToFSharpFunc<T1, TResult>(Func<T1, TResult> func)
        {
            return new FSharpClosures.FuncClosure1<T1, TResult>(func);
        }

        internal static FSharpFunc<T1, FSharpFunc<T2, TResult>> ToFSharpFunc<T1, T2, TResult>(Func<T1, T2, TResult> func)
        {
            return new FSharpClosures.FuncClosure2<T1, T2, TResult>(func);
        }

        internal static FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, Unit>>> ToFSharpFunc<T1, T2, T3>(Action<T1, T2, T3> func)
        {
            return new FSharpClosures.ActionClosure3<T1, T2, T3>(func);
        }

        internal static FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, TResult>>> ToFSharpFunc<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> func)
        {
            return new FSharpClosures.FuncClosure3<T1, T2, T3, TResult>(func);
        }

        internal static FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, FSharpFunc<T4, Unit>>>> ToFSharpFunc<T1, T2, T3, T4>(Action<T1, T2, T3, T4> func)
        {
            return new FSharpClosures.ActionClosure4<T1, T2, T3, T4>(func);
        }

        internal static FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, FSharpFunc<T4, TResult>>>> ToFSharpFunc<T1, T2, T3, T4, TResult>(Func<T1, T2, T3, T4, TResult> func)
        {
            return new FSharpClosures.FuncClosure4<T1, T2, T3, T4, TResult>(func);
        }

        /// <summary>
        /// For zero and one argument the tupled and curried signatures are the same, and only the
        /// closure class differs from the ToFSharpFunc overloads.
        /// </summary>
        internal static FSharpFunc<Unit, TResult> ToTupledFSharpFunc<TResult>(Func<TResult> func)
        {
            return new FSharpClosures.UnitFuncThunk<TResult>(func);
        }

        internal static FSharpFunc<T1, TResult> ToTupledFSharpFunc<T1, TResult>(Func<T1, TResult> func)
        {
            return new FSharpClosures.FuncAdapter1<T1, TResult>(func);
        }

        /// <summary>
        /// Tupled form: all arguments arrive as one System.Tuple, so an F# call f (1, 2) passes
        /// Tuple&lt;int, int&gt;(1, 2) and the closure receives both values at once.
        /// </summary>
        internal static FSharpFunc<Tuple<T1, T2>, Unit> ToTupledFSharpFunc<T1, T2>(Action<T1, T2> func)
        {
            return new FSharpClosures.TupledActionClosure2<T1, T2>(func);
        }

        internal static FSharpFunc<Tuple<T1, T2>, TResult> ToTupledFSharpFunc<T1, T2, TResult>(Func<T1, T2, TResult> func)
        {
            return new FSharpClosures.TupledFuncClosure2<T1, T2, TResult>(func);
        }

        internal static FSharpFunc<Tuple<T1, T2, T3>, Unit> ToTupledFSharpFunc<T1, T2, T3>(Action<T1, T2, T3> func)
        {
            return new FSharpClosures.TupledActionClosure3<T1, T2, T3>(func);
        }

        internal static FSharpFunc<Tuple<T1, T2, T3>, TResult> ToTupledFSharpFunc<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> func)
        {
            return new FSharpClosures.TupledFuncClosure3<T1, T2, T3, TResult>(func);
        }

        internal static FSharpFunc<Tuple<T1, T2, T3, T4>, Unit> ToTupledFSharpFunc<T1, T2, T3, T4>(Action<T1, T2, T3, T4> func)
        {
            return new FSharpClosures.TupledActionClosure4<T1, T2, T3, T4>(func);
        }

        internal static FSharpFunc<Tuple<T1, T2, T3, T4>, TResult> ToTupledFSharpFunc<T1, T2, T3, T4, TResult>(Func<T1, T2, T3, T4, TResult> func)
        {
            return new FSharpClosures.TupledFuncClosure4<T1, T2, T3, T4, TResult>(func);
        }
    }
}

namespace Alea.Internal
{
    /// <summary>
    /// Small accessors the custom call builders use to reach the LLVM handles of IR values and
    /// builders.
    /// </summary>
    internal static class GetValueType
    {
        internal static Constructs.IRType Invoke(Constructs.IRValue value)
        {
            return value.Type;
        }
    }

    internal static class ValueHandle
    {
        /// <summary>
        /// Returns the raw LLVM pointer held by the value so it can be handed to native calls.
        /// </summary>
        internal static IntPtr Invoke(Constructs.IRValue value)
        {
            return value.LLVM;
        }
    }

    internal static class BuilderHandle
    {
        internal static IntPtr Invoke(Constructs.IRBuilder builder)
        {
            return builder.LLVM;
        }
    }

    internal static class WrapValue
    {
        /// <summary>
        /// Pairs a raw LLVM pointer with an IR type to rebuild an IRValue, the reverse of
        /// ValueHandle and GetValueType.
        /// </summary>
        internal static Constructs.IRValue Create(IntPtr llvmValue, Constructs.IRType type)
        {
            return new Constructs.IRValue(llvmValue, type);
        }
    }
}

namespace Alea.Internal.FSharp.NativeInterop
{
    /// <summary>
    /// Keeps a managed array pinned while native code reads it through Ptr.
    /// </summary>
    public sealed class PinnedArray<T> : IDisposable
    {
        /// <summary>
        /// Pinned handle: the garbage collector cannot move the array until Dispose frees it.
        /// </summary>
        internal GCHandle handle;

        /// <summary>
        /// GCHandle.Alloc with Pinned throws ArgumentException when the elements hold object
        /// references, so only arrays of blittable element types can be pinned.
        /// </summary>
        public PinnedArray(T[] array)
        {
            this.handle = GCHandle.Alloc(array, GCHandleType.Pinned);
        }

        public IntPtr Ptr
        {
            // The address is valid only while the handle is allocated, and after Dispose GCHandle
            // throws InvalidOperationException here.
            get { return handle.AddrOfPinnedObject(); }
        }

        /// <summary>
        /// Call exactly once, because freeing an already freed handle makes GCHandle throw
        /// InvalidOperationException.
        /// </summary>
        public void Dispose()
        {
            handle.Free();
        }
    }
}
