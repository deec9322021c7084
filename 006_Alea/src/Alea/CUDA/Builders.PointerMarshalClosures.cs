/*
 * Converts a curried function that takes an IR type, an untyped value and a destination pointer
 * into curried functions that take a typed value instead. Each IR-type closure applies its Inner
 * to the type first and wraps the result in a value closure for one primitive type, or for a
 * generic argument type. Each value closure boxes its argument as object, passes it to the untyped
 * writer, and wraps the returned pointer action in a forwarding closure. A call therefore runs IR
 * type, then value, then pointer. The last three classes follow the same pattern but return
 * FSharpOption<Unit> and delegate to ToUnmanagedMarshaler.TryMarshalByAttribute.
 */
namespace Alea.CUDA
{
    using System;
    using Microsoft.FSharp.Core;

    public static partial class Builders
    {
        internal partial class UInt32PointerClosure : FSharpFunc<uint, FSharpFunc<IntPtr, Unit>>
        {
            /// <summary>
            /// Stores the writer that Invoke calls. A null Inner is not rejected here, so it would
            /// throw NullReferenceException on the first Invoke.
            /// </summary>
            internal UInt32PointerClosure(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<IntPtr, Unit> Invoke(uint value)
            {
                // Passing the uint to an object parameter boxes it. A value of 7u reaches Inner as
                // a boxed UInt32, not an Int32, so type checks inside Inner see the original
                // width.
                FSharpFunc<IntPtr, Unit> writer = Inner.Invoke(value);
                // The pointer action from Inner is only wrapped, not run. Nothing is written until
                // the returned function gets an IntPtr.
                return new NativeIntChain(writer);
            }
        }

        [Serializable]
        internal class IRTypeUInt32PointerClosure : FSharpFunc<Constructs.IRType, FSharpFunc<uint, FSharpFunc<IntPtr, Unit>>>
        {
            /// <summary>
            /// Untyped writer, curried as IR type, then boxed value, then destination pointer.
            /// </summary>
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            internal IRTypeUInt32PointerClosure(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<uint, FSharpFunc<IntPtr, Unit>> Invoke(Constructs.IRType type)
            {
                // The type is applied once per call to this closure. The resulting writer is then
                // shared by every value later passed to the returned UInt32PointerClosure.
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> writer = Inner.Invoke(type);
                return new UInt32PointerClosure(writer);
            }
        }

        [Serializable]
        internal class IntPtrClosure : FSharpFunc<IntPtr, Unit>
        {
            /// <summary>
            /// Pointer action produced for one boxed value, run later by Invoke.
            /// </summary>
            public FSharpFunc<IntPtr, Unit> Inner;

            internal IntPtrClosure(FSharpFunc<IntPtr, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(IntPtr ptr)
            {
                // Hands the pointer through unchanged and returns Inner's Unit result as is. It
                // adds no checks or offsets.
                return Inner.Invoke(ptr);
            }
        }

        [Serializable]
        internal class Int16PointerClosure : FSharpFunc<short, FSharpFunc<IntPtr, Unit>>
        {
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            internal Int16PointerClosure(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<IntPtr, Unit> Invoke(short value)
            {
                // Boxing keeps the Int16 type. For example, -3 reaches Inner as a boxed short
                // holding -3, not as a widened int.
                FSharpFunc<IntPtr, Unit> writer = Inner.Invoke(value);
                return new IntPtrClosure(writer);
            }
        }

        [Serializable]
        internal class IRTypeInt16PointerClosure : FSharpFunc<Constructs.IRType, FSharpFunc<short, FSharpFunc<IntPtr, Unit>>>
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            internal IRTypeInt16PointerClosure(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<short, FSharpFunc<IntPtr, Unit>> Invoke(Constructs.IRType type)
            {
                // Fixes the IR type before any short value is supplied, so one IR type can serve
                // many values.
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> writer = Inner.Invoke(type);
                return new Int16PointerClosure(writer);
            }
        }

        [Serializable]
        internal class IntPtrCallback : FSharpFunc<IntPtr, Unit>
        {
            public FSharpFunc<IntPtr, Unit> Inner;

            internal IntPtrCallback(FSharpFunc<IntPtr, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(IntPtr ptr)
            {
                // Same pass-through as IntPtrClosure: the pointer and the Unit result are not
                // changed.
                return Inner.Invoke(ptr);
            }
        }

        [Serializable]
        internal class UInt16PointerClosure : FSharpFunc<ushort, FSharpFunc<IntPtr, Unit>>
        {
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            internal UInt16PointerClosure(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<IntPtr, Unit> Invoke(ushort value)
            {
                // A ushort such as 65535 is boxed as UInt16, so the unsigned value is kept and not
                // reinterpreted as -1.
                FSharpFunc<IntPtr, Unit> writer = Inner.Invoke(value);
                return new IntPtrCallback(writer);
            }
        }

        [Serializable]
        internal class IRTypeUInt16PointerClosure : FSharpFunc<Constructs.IRType, FSharpFunc<ushort, FSharpFunc<IntPtr, Unit>>>
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            internal IRTypeUInt16PointerClosure(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<ushort, FSharpFunc<IntPtr, Unit>> Invoke(Constructs.IRType type)
            {
                // Applying the type first lets the returned closure be reused for many ushort
                // values without applying the type again.
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> writer = Inner.Invoke(type);
                return new UInt16PointerClosure(writer);
            }
        }

        [Serializable]
        internal class IntPtrWrapper : FSharpFunc<IntPtr, Unit>
        {
            public FSharpFunc<IntPtr, Unit> Inner;

            internal IntPtrWrapper(FSharpFunc<IntPtr, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(IntPtr ptr)
            {
                // Forwards the pointer unchanged; any exception from Inner reaches the caller.
                return Inner.Invoke(ptr);
            }
        }

        [Serializable]
        internal class SBytePointerClosure : FSharpFunc<sbyte, FSharpFunc<IntPtr, Unit>>
        {
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            internal SBytePointerClosure(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<IntPtr, Unit> Invoke(sbyte value)
            {
                // An sbyte such as -128 is boxed as SByte. This keeps it distinct from an unsigned
                // byte holding the same bit pattern.
                FSharpFunc<IntPtr, Unit> writer = Inner.Invoke(value);
                return new IntPtrWrapper(writer);
            }
        }

        [Serializable]
        internal class IRTypeSBytePointerClosure : FSharpFunc<Constructs.IRType, FSharpFunc<sbyte, FSharpFunc<IntPtr, Unit>>>
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            internal IRTypeSBytePointerClosure(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<sbyte, FSharpFunc<IntPtr, Unit>> Invoke(Constructs.IRType type)
            {
                // Fixes the IR type; the sbyte and the pointer are supplied by later calls.
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> writer = Inner.Invoke(type);
                return new SBytePointerClosure(writer);
            }
        }

        [Serializable]
        internal class IntPtrForwarder : FSharpFunc<IntPtr, Unit>
        {
            public FSharpFunc<IntPtr, Unit> Inner;

            internal IntPtrForwarder(FSharpFunc<IntPtr, Unit> inner)
            {
                Inner = inner;
            }

            public override Unit Invoke(IntPtr ptr)
            {
                // Pass-through pointer action used for byte values.
                return Inner.Invoke(ptr);
            }
        }

        [Serializable]
        internal class BytePointerClosure : FSharpFunc<byte, FSharpFunc<IntPtr, Unit>>
        {
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;

            internal BytePointerClosure(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<IntPtr, Unit> Invoke(byte value)
            {
                // A byte such as 200 is boxed as Byte and passed on; the returned action runs only
                // when given a pointer.
                FSharpFunc<IntPtr, Unit> writer = Inner.Invoke(value);
                return new IntPtrForwarder(writer);
            }
        }

        [Serializable]
        internal class ByteValueBuilder : FSharpFunc<Constructs.IRType, FSharpFunc<byte, FSharpFunc<IntPtr, Unit>>>
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Inner;

            internal ByteValueBuilder(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<byte, FSharpFunc<IntPtr, Unit>> Invoke(Constructs.IRType type)
            {
                // The IR type is applied here; the result is wrapped for typed byte input.
                FSharpFunc<object, FSharpFunc<IntPtr, Unit>> writer = Inner.Invoke(type);
                return new BytePointerClosure(writer);
            }
        }

        [Serializable]
        internal class UnmanagedMarshalInvoker : OptimizedClosures.FSharpFunc<Constructs.IRType, object, IntPtr, FSharpOption<Unit>>
        {
            /// <summary>
            /// Passed along unchanged on every call, so TryMarshalByAttribute can use this writer.
            /// </summary>
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> Function;

            /// <summary>
            /// Instance whose TryMarshalByAttribute does the work; Invoke adds nothing of its own.
            /// </summary>
            public Builders.ToUnmanagedMarshaler Marshaler;

            internal UnmanagedMarshalInvoker(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> function, Builders.ToUnmanagedMarshaler marshaler)
            {
                Function = function;
                Marshaler = marshaler;
            }

            public override FSharpOption<Unit> Invoke(Constructs.IRType type, object value, IntPtr ptr)
            {
                // The option returned by the marshaler is handed back unchanged, whether it is
                // Some or None.
                return Marshaler.TryMarshalByAttribute(Function, type, value, ptr);
            }
        }

        [Serializable]
        internal class OptionalPointerAction : FSharpFunc<IntPtr, FSharpOption<Unit>>
        {
            /// <summary>
            /// Pointer step that reports its outcome as an option instead of Unit.
            /// </summary>
            public FSharpFunc<IntPtr, FSharpOption<Unit>> Inner;

            internal OptionalPointerAction(FSharpFunc<IntPtr, FSharpOption<Unit>> inner)
            {
                Inner = inner;
            }

            public override FSharpOption<Unit> Invoke(IntPtr ptr)
            {
                // Returns Inner's option as is, so a None from Inner reaches the caller as None.
                return Inner.Invoke(ptr);
            }
        }

        [Serializable]
        internal class GenericArgPointerClosure<TArg> : FSharpFunc<TArg, FSharpFunc<IntPtr, FSharpOption<Unit>>>
        {
            public FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> Inner;

            internal GenericArgPointerClosure(FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// If TArg is a value type, the argument is boxed; if it is a reference type, the
            /// reference is passed as is. This is how one generic class covers every argument type.
            /// </summary>
            public override FSharpFunc<IntPtr, FSharpOption<Unit>> Invoke(TArg value)
            {
                // Only binds the value; nothing happens until the returned action receives a
                // pointer.
                FSharpFunc<IntPtr, FSharpOption<Unit>> writer = Inner.Invoke(value);
                return new OptionalPointerAction(writer);
            }
        }

        [Serializable]
        internal class TypedPointerClosure<TType, TArg> : FSharpFunc<TType, FSharpFunc<TArg, FSharpFunc<IntPtr, FSharpOption<Unit>>>>
            where TType : Constructs.IRType
        {
            /// <summary>
            /// Takes the base IRType. The TType constraint guarantees that any TType can be passed
            /// to it.
            /// </summary>
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> Inner;

            internal TypedPointerClosure(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<TArg, FSharpFunc<IntPtr, FSharpOption<Unit>>> Invoke(TType type)
            {
                // TType converts implicitly to IRType because of the constraint, so no cast or
                // runtime check is needed before Inner.Invoke.
                FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> writer = Inner.Invoke(type);
                return new GenericArgPointerClosure<TArg>(writer);
            }
        }
    }
}
