/*
 * Holds small F# function objects that GPU memory wrappers and nearby code pass around as
 * closures. The allocator closures take unit and call a CUDA driver entry point through the
 * address of a local handle. They check the returned status with cuSafeCall and return the new
 * handle, or the handle plus the pitch for 2D memory. The matching release closures read the
 * handle back from the wrapped memory object when invoked and pass it to an ErrorFromPtr entry
 * point, whose status cuSafeCall checks. The reader closures turn a base pointer, an element size
 * and an index into a typed value read from native memory. The remaining closures multiply
 * numbers, report array dimension lengths, pass strings through, throw with a message, or chain
 * curried functions by wrapping the inner result.
 */
namespace Licensing
{
    using Microsoft.FSharp.Core;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;

    internal static partial class ClosureHelpers
    {
        internal partial class MemoryCopy2DClosure : FSharpFunc<Unit, Alea.MemoryCopyInfo>
        {
            /// <summary>
            /// Builds the 2D copy description only when invoked. The two memory-type codes are read
            /// from EmbeddedData at call time rather than stored, and every other argument comes
            /// from fields of this closure.
            /// </summary>
            public override Alea.MemoryCopyInfo Invoke(Unit _arg19)
            {
                // The two offsets are 4 bytes apart, so they read adjacent Int32 values. Casting
                // an int to an enum never fails, so a value that matches no named member still
                // reaches PrepareMemoryCopy unchanged.
                Alea.CUDAInterop.CUmemorytype_enum srcMemType = (Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47971);
                Alea.CUDAInterop.CUmemorytype_enum dstMemType = (Alea.CUDAInterop.CUmemorytype_enum)EmbeddedData.ReadInt32(47975);
                // streamOpt is passed both as the first and as the last argument. Only the second
                // element of the returned tuple is kept and returned.
                return ClosureHelpers.PrepareMemoryCopy(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize, src.Handle, srcMemType, srcHeight, srcWidth, srcPitch, dst.Handle, dstMemType, dstHeight, dstWidth, dstPitch, streamOpt).Item2;
            }
        }

        /// <summary>
        /// Two-argument closure returning x * y. Deriving from OptimizedClosures.FSharpFunc lets F#
        /// callers supply both arguments in one call instead of going through a curried chain.
        /// </summary>
        [Serializable]
        internal class LongProductOperator : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LongProductOperator()
            {
            }

            public override long Invoke(long x, long y)
            {
                // For example, 6 and 7 give 42. In an unchecked context, a product beyond the
                // range of long wraps around instead of throwing.
                long i = x * y;
                return i;
            }
        }

        /// <summary>
        /// Binds one array and maps a dimension index to that dimension's length, returned as a
        /// long.
        /// </summary>
        [Serializable]
        internal class ArrayLongLengthOne : FSharpFunc<int, long>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Array objectArg;

            internal ArrayLongLengthOne(Array objectArg)
            {
                this.objectArg = objectArg;
            }

            public override long Invoke(int arg00)
            {
                // For a 3-by-5 array, index 0 gives 3 and index 1 gives 5. An index below zero or
                // not below Rank makes GetLongLength throw IndexOutOfRangeException.
                return this.objectArg.GetLongLength(arg00);
            }
        }

        /// <summary>
        /// Returns the same x * y product as the other long multiplier closures, with the same
        /// wrap-around behaviour on overflow.
        /// </summary>
        [Serializable]
        internal class LongProductFunction : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LongProductFunction()
            {
            }

            public override long Invoke(long x, long y)
            {
                long i = x * y;
                return i;
            }
        }

        /// <summary>
        /// Returns its argument unchanged, including null and the empty string.
        /// </summary>
        [Serializable]
        internal class StringIdentityOne : FSharpFunc<string, string>
        {
            internal StringIdentityOne()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// The declared Unit result is never produced: every call throws a plain Exception carrying
        /// the given message, which may be null.
        /// </summary>
        [Serializable]
        internal class ThrowingStringFuncOne : FSharpFunc<string, Unit>
        {
            internal ThrowingStringFuncOne()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class LongProductClosure : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LongProductClosure()
            {
            }

            public override long Invoke(long x, long y)
            {
                long i = x * y;
                return i;
            }
        }

        /// <summary>
        /// Binds an array and returns the long length of the requested dimension, with the same
        /// out-of-range behaviour as the first length closure.
        /// </summary>
        [Serializable]
        internal class ArrayLongLengthTwo : FSharpFunc<int, long>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Array objectArg;

            internal ArrayLongLengthTwo(Array objectArg)
            {
                this.objectArg = objectArg;
            }

            public override long Invoke(int arg00)
            {
                return this.objectArg.GetLongLength(arg00);
            }
        }

        /// <summary>
        /// Plain x * y on longs. For example, multiplying lengths 2, 3 and 4 pairwise gives 24.
        /// </summary>
        [Serializable]
        internal class LongProductInvoker : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LongProductInvoker()
            {
            }

            public override long Invoke(long x, long y)
            {
                long i = x * y;
                return i;
            }
        }

        /// <summary>
        /// Each call creates a new empty list, so two callers never share one mutable instance.
        /// </summary>
        [Serializable]
        internal class EmptyObjectListFactory : FSharpFunc<Unit, List<object>>
        {
            internal EmptyObjectListFactory()
            {
            }

            /// <summary>
            /// The unit argument is ignored, so any value, null included, gives the same result.
            /// </summary>
            public override List<object> Invoke(Unit unitVar)
            {
                return new List<object>();
            }
        }

        [Serializable]
        internal class ThrowingStringFuncTwo : FSharpFunc<string, Unit>
        {
            internal ThrowingStringFuncTwo()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Identity on strings: the returned reference is the one passed in.
        /// </summary>
        [Serializable]
        internal class StringIdentityTwo : FSharpFunc<string, string>
        {
            internal StringIdentityTwo()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Returns the bound array's dimension length as a long for the given dimension index.
        /// </summary>
        [Serializable]
        internal class ArrayLongLengthThree : FSharpFunc<int, long>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Array objectArg;

            internal ArrayLongLengthThree(Array objectArg)
            {
                this.objectArg = objectArg;
            }

            public override long Invoke(int arg00)
            {
                return this.objectArg.GetLongLength(arg00);
            }
        }

        /// <summary>
        /// Turns an element count into a byte count using the bound element size.
        /// </summary>
        [Serializable]
        internal class ElementSizeScaler : FSharpFunc<nint, nint>
        {
            public nint elementSize;

            internal ElementSizeScaler(nint elementSize)
            {
                this.elementSize = elementSize;
            }

            public override nint Invoke(nint e)
            {
                // For elementSize 4 and e 10 this gives 40. Both operands are native-sized, so the
                // width of the result follows the process bitness.
                return this.elementSize * e;
            }
        }

        /// <summary>
        /// Native-int counterpart of the long multipliers. For example, 16 and 3 give 48, at
        /// pointer width.
        /// </summary>
        [Serializable]
        internal class NativeIntProduct : OptimizedClosures.FSharpFunc<nint, nint, nint>
        {
            internal NativeIntProduct()
            {
            }

            public override nint Invoke(nint x, nint y)
            {
                nint i = x * y;
                return i;
            }
        }

        /// <summary>
        /// Another long multiplier with the same semantics; its result is the plain product of the
        /// two arguments.
        /// </summary>
        [Serializable]
        internal class LongProductCombiner : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LongProductCombiner()
            {
            }

            public override long Invoke(long x, long y)
            {
                long i = x * y;
                return i;
            }
        }

        [Serializable]
        internal partial class StringPassthroughEmpty : FSharpFunc<string, string>
        {
            internal StringPassthroughEmpty()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Typed to return IntPtr so it can be used where a pointer-producing function is expected.
        /// Operators.FailWith raises an exception with the message, so no pointer is ever returned.
        /// </summary>
        [Serializable]
        internal class FailingPointerFuncOne : FSharpFunc<string, IntPtr>
        {
            internal FailingPointerFuncOne()
            {
            }

            public override IntPtr Invoke(string message)
            {
                return Operators.FailWith<IntPtr>(message);
            }
        }

        [Serializable]
        internal partial class DeviceMemoryAllocator : FSharpFunc<Unit, IntPtr>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Alea.DeviceMemory @this;

            /// <summary>
            /// Byte count passed to the driver allocation call.
            /// </summary>
            public IntPtr size;

            internal DeviceMemoryAllocator(Alea.DeviceMemory memory, IntPtr size)
            {
                this.@this = memory;
                this.size = size;
            }

            public override unsafe IntPtr Invoke(Unit unitVar)
            {
                // The driver writes the new device pointer through this local's address, which is
                // why the method is unsafe. The local starts at zero before the call.
                IntPtr handle = IntPtr.Zero;
                // The entry point is fetched through Value on every call. cuSafeCall receives the
                // returned status, and the handle is returned only if that call completes
                // normally.
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.MemAlloc.Value.Invoke((IntPtr)(&handle), this.size));
                return handle;
            }
        }

        [Serializable]
        internal class StringIdentityThree : FSharpFunc<string, string>
        {
            internal StringIdentityThree()
            {
            }

            public override string Invoke(string x)
            {
                // Operators.Identity returns x itself, so this behaves like the plain passthrough
                // closures.
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Release counterpart for DeviceMemory. It takes no state of its own beyond the wrapper.
        /// </summary>
        [Serializable]
        internal class DeviceMemoryRelease : FSharpFunc<Unit, Unit>
        {
            public Alea.DeviceMemory @this;

            internal DeviceMemoryRelease(Alea.DeviceMemory memory)
            {
                this.@this = memory;
            }

            public override Unit Invoke(Unit _arg25)
            {
                // The handle is read from the wrapper when Invoke runs, not captured at
                // construction. The call therefore acts on whatever handle the wrapper holds at
                // that moment.
                IntPtr handle = this.@this.handle;
                Alea.CUDAInterop.cuSafeCall(Alea.CUDAInterop.ErrorFromPtrL.Value.Invoke(handle));
                // Null is the compiled representation of the F# unit value.
                return null;
            }
        }

        [Serializable]
        internal class StringIdentityFour : FSharpFunc<string, string>
        {
            internal StringIdentityFour()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Forwards every call to Inner, so its result, including any exception, is exactly
        /// Inner's.
        /// </summary>
        [Serializable]
        internal class StringComposition : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            internal StringComposition(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curried adapter over Outer. Applying it to a DeviceMemory applies Outer and wraps the
        /// resulting string function in a StringComposition.
        /// </summary>
        [Serializable]
        internal class DeviceMemoryNameFactory : FSharpFunc<Alea.DeviceMemory, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Alea.DeviceMemory, FSharpFunc<string, string>> Outer;

            internal DeviceMemoryNameFactory(FSharpFunc<Alea.DeviceMemory, FSharpFunc<string, string>> outer)
            {
                this.Outer = outer;
            }

            public override FSharpFunc<string, string> Invoke(Alea.DeviceMemory arg10)
            {
                // The composed result means factory(m)(s) returns Outer(m)(s). Outer is applied to
                // the DeviceMemory immediately, while the string is supplied later.
                return new ClosureHelpers.StringComposition(this.Outer.Invoke(arg10));
            }
        }

        /// <summary>
        /// Makes the tracker call usable as an F# function value that returns unit.
        /// </summary>
        [Serializable]
        internal class MemoryTrackerRegister : FSharpFunc<object, Unit>
        {
            internal MemoryTrackerRegister()
            {
            }

            public override Unit Invoke(object arg00)
            {
                // Any object is passed straight through; no type check is made here before the
                // tracker call.
                Alea.GlobalExplicitMemoryTracker.Release(arg00);
                return null;
            }
        }

        [Serializable]
        internal class StringIdentityFive : FSharpFunc<string, string>
        {
            internal StringIdentityFive()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Wraps a pointer-to-string function and forwards each pointer to it unchanged.
        /// </summary>
        [Serializable]
        internal class PointerStringComposition : FSharpFunc<IntPtr, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, string> Inner;

            internal PointerStringComposition(FSharpFunc<IntPtr, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IntPtr arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Two-stage adapter. The int is applied to Outer first, and the pointer is applied later
        /// to the wrapped result.
        /// </summary>
        [Serializable]
        internal class IndexedPointerStringFactory : FSharpFunc<int, FSharpFunc<IntPtr, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IntPtr, string>> Outer;

            internal IndexedPointerStringFactory(FSharpFunc<int, FSharpFunc<IntPtr, string>> outer)
            {
                this.Outer = outer;
            }

            public override FSharpFunc<IntPtr, string> Invoke(int arg10)
            {
                // factory(i)(p) equals Outer(i)(p). Outer runs once per int argument, when this
                // Invoke is called.
                return new ClosureHelpers.PointerStringComposition(this.Outer.Invoke(arg10));
            }
        }

        [Serializable]
        internal class FailingPointerFuncTwo : FSharpFunc<string, IntPtr>
        {
            internal FailingPointerFuncTwo()
            {
            }

            /// <summary>
            /// Always raises through Operators.FailWith, so the declared IntPtr result is never
            /// produced.
            /// </summary>
            public override IntPtr Invoke(string message)
            {
                return Operators.FailWith<IntPtr>(message);
            }
        }

        [Serializable]
        internal partial class UnifiedMemoryAllocator : FSharpFunc<Unit, IntPtr>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Alea.UnifiedMemory @this;

            /// <summary>
            /// Flag value forwarded unchanged as the last argument to MemAllocManaged.
            /// </summary>
            public uint flag;

            /// <summary>
            /// Size in bytes of the managed allocation requested from the driver.
            /// </summary>
            public IntPtr size;

            internal UnifiedMemoryAllocator(Alea.UnifiedMemory memory, uint flag, IntPtr size)
            {
                this.@this = memory;
                this.flag = flag;
                this.size = size;
            }

            public override unsafe IntPtr Invoke(Unit unitVar)
            {
                // The driver fills this local through its address. It starts at zero until the
                // call writes it.
                IntPtr handle = IntPtr.Zero;
                // Unlike the plain device allocator, this call also passes the flag. The returned
                // pointer refers to unified memory, accessible from host and device.
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.MemAllocManaged.Value.Invoke((IntPtr)(&handle), this.size, this.flag));
                return handle;
            }
        }

        [Serializable]
        internal class UnifiedMemoryRelease : FSharpFunc<Unit, Unit>
        {
            public Alea.UnifiedMemory @this;

            internal UnifiedMemoryRelease(Alea.UnifiedMemory memory)
            {
                this.@this = memory;
            }

            public override Unit Invoke(Unit _arg27)
            {
                // The handle is read from the UnifiedMemory wrapper at call time, as in the device
                // release closure.
                IntPtr handle = this.@this.handle;
                // Uses ErrorFromPtrL, the same entry point the device release closure uses, and
                // checks the status with cuSafeCall.
                Alea.CUDAInterop.cuSafeCall(Alea.CUDAInterop.ErrorFromPtrL.Value.Invoke(handle));
                return null;
            }
        }

        [Serializable]
        internal class StringIdentitySix : FSharpFunc<string, string>
        {
            internal StringIdentitySix()
            {
            }

            /// <summary>
            /// Identity on strings, kept as a separate function value.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class PointerStringCompositionTwo : FSharpFunc<IntPtr, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, string> Inner;

            /// <summary>
            /// Stores the inner pointer-to-string function whose results this closure returns
            /// unchanged.
            /// </summary>
            internal PointerStringCompositionTwo(FSharpFunc<IntPtr, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IntPtr arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        [Serializable]
        internal class IndexedPointerStringFactoryTwo : FSharpFunc<int, FSharpFunc<IntPtr, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IntPtr, string>> Outer;

            internal IndexedPointerStringFactoryTwo(FSharpFunc<int, FSharpFunc<IntPtr, string>> outer)
            {
                this.Outer = outer;
            }

            /// <summary>
            /// Applies Outer to the int now and defers the pointer argument to the returned
            /// composition.
            /// </summary>
            public override FSharpFunc<IntPtr, string> Invoke(int arg10)
            {
                return new ClosureHelpers.PointerStringCompositionTwo(this.Outer.Invoke(arg10));
            }
        }

        [Serializable]
        internal class FailingPointerFuncThree : FSharpFunc<string, IntPtr>
        {
            internal FailingPointerFuncThree()
            {
            }

            public override IntPtr Invoke(string message)
            {
                // Raises via FailWith on every call, using the message as the exception text.
                return Operators.FailWith<IntPtr>(message);
            }
        }

        [Serializable]
        internal partial class PinnedMemoryAllocator : FSharpFunc<Unit, IntPtr>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Alea.PinnedMemory @this;

            /// <summary>
            /// Byte count of page-locked host memory to request.
            /// </summary>
            public IntPtr size;

            internal PinnedMemoryAllocator(Alea.PinnedMemory memory, IntPtr size)
            {
                this.@this = memory;
                this.size = size;
            }

            public override unsafe IntPtr Invoke(Unit unitVar)
            {
                IntPtr handle = IntPtr.Zero;
                // MemAllocHost yields a host pointer to page-locked memory, not a device pointer.
                // The handle is returned only if cuSafeCall completes normally.
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.MemAllocHost.Value.Invoke((IntPtr)(&handle), this.size));
                return handle;
            }
        }

        [Serializable]
        internal class PinnedMemoryRelease : FSharpFunc<Unit, Unit>
        {
            public Alea.PinnedMemory @this;

            internal PinnedMemoryRelease(Alea.PinnedMemory memory)
            {
                this.@this = memory;
            }

            public override Unit Invoke(Unit _arg29)
            {
                // Reads the current handle from the PinnedMemory wrapper when the closure runs.
                IntPtr handle = this.@this.handle;
                // Uses ErrorFromPtrM, unlike the device and unified release closures, which use
                // ErrorFromPtrL.
                Alea.CUDAInterop.cuSafeCall(Alea.CUDAInterop.ErrorFromPtrM.Value.Invoke(handle));
                return null;
            }
        }

        [Serializable]
        internal class StringIdentitySeven : FSharpFunc<string, string>
        {
            internal StringIdentitySeven()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class PointerStringCompositionThree : FSharpFunc<IntPtr, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, string> Inner;

            internal PointerStringCompositionThree(FSharpFunc<IntPtr, string> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Forwards the pointer to Inner and returns its string as is.
            /// </summary>
            public override string Invoke(IntPtr arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        [Serializable]
        internal class IndexedPointerStringFactoryThree : FSharpFunc<int, FSharpFunc<IntPtr, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IntPtr, string>> Outer;

            internal IndexedPointerStringFactoryThree(FSharpFunc<int, FSharpFunc<IntPtr, string>> outer)
            {
                this.Outer = outer;
            }

            /// <summary>
            /// factory(i)(p) returns Outer(i)(p), with Outer applied as soon as the int arrives.
            /// </summary>
            public override FSharpFunc<IntPtr, string> Invoke(int arg10)
            {
                return new ClosureHelpers.PointerStringCompositionThree(this.Outer.Invoke(arg10));
            }
        }

        [Serializable]
        internal class ThrowingRangeFunc : FSharpFunc<string, Tuple<IntPtr, IntPtr>>
        {
            internal ThrowingRangeFunc()
            {
            }

            /// <summary>
            /// Declared to return a pointer pair, but every call throws an Exception with the
            /// message.
            /// </summary>
            public override Tuple<IntPtr, IntPtr> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class PointerRangeComposition : FSharpFunc<IntPtr, Tuple<IntPtr, IntPtr>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, Tuple<IntPtr, IntPtr>> Inner;

            internal PointerRangeComposition(FSharpFunc<IntPtr, Tuple<IntPtr, IntPtr>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Forwards to Inner, returning the same pair of pointers it produces.
            /// </summary>
            public override Tuple<IntPtr, IntPtr> Invoke(IntPtr arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        [Serializable]
        internal class PointerRangeFactory : FSharpFunc<IntPtr, FSharpFunc<IntPtr, Tuple<IntPtr, IntPtr>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, FSharpFunc<IntPtr, Tuple<IntPtr, IntPtr>>> Outer;

            internal PointerRangeFactory(FSharpFunc<IntPtr, FSharpFunc<IntPtr, Tuple<IntPtr, IntPtr>>> outer)
            {
                this.Outer = outer;
            }

            /// <summary>
            /// Curried pointer-pair adapter: factory(a)(b) returns Outer(a)(b). Outer is applied
            /// when the first pointer arrives.
            /// </summary>
            public override FSharpFunc<IntPtr, Tuple<IntPtr, IntPtr>> Invoke(IntPtr arg10)
            {
                return new ClosureHelpers.PointerRangeComposition(this.Outer.Invoke(arg10));
            }
        }

        [Serializable]
        internal partial class DeviceMemory2DAllocator : FSharpFunc<Unit, Tuple<IntPtr, IntPtr>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Alea.DeviceMemory2D @this;

            public FSharpRef<Alea.DeviceMemory2D> this0;

            /// <summary>
            /// Width of one row in bytes, fixed when the closure is built.
            /// </summary>
            public IntPtr widthInBytes;

            internal DeviceMemory2DAllocator(Alea.DeviceMemory2D memory, FSharpRef<Alea.DeviceMemory2D> memoryRef, IntPtr widthInBytes)
            {
                this.@this = memory;
                this.this0 = memoryRef;
                this.widthInBytes = widthInBytes;
            }

            /// <summary>
            /// Pitched device memory for height rows of widthInBytes; the driver chooses the
            /// pitch. Returns the handle and the pitch.
            /// </summary>
            public override unsafe Tuple<IntPtr, IntPtr> Invoke(Unit unitVar)
            {
                // Both locals are written by the driver through their addresses. They start at
                // zero.
                IntPtr handle = IntPtr.Zero;
                IntPtr pitch = IntPtr.Zero;
                // Because the wrapper is read through the ref cell, a DeviceMemory2D placed in the
                // cell after construction is the one whose height and element size apply.
                Alea.DeviceMemory2D memory = this.this0.Value;
                // The width is already in bytes, the height counts rows, and elementSize is
                // narrowed to uint. For example, widthInBytes 100 over 10 rows may give a pitch of
                // 128, so row r starts at handle + r * 128.
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.MemAllocPitch.Value.Invoke((IntPtr)(&handle), (IntPtr)(&pitch), this.widthInBytes, memory.height, (uint)memory.elementSize));
                // Item1 is the base handle. Item2 is the pitch in bytes, which row offsets must
                // use instead of widthInBytes.
                return new Tuple<IntPtr, IntPtr>(handle, pitch);
            }
        }

        [Serializable]
        internal class DeviceMemory2DRelease : FSharpFunc<Unit, Unit>
        {
            public Alea.DeviceMemory2D @this;

            internal DeviceMemory2DRelease(Alea.DeviceMemory2D memory)
            {
                this.@this = memory;
            }

            public override Unit Invoke(Unit _arg31)
            {
                // The handle comes from the wrapper at call time rather than from a value stored
                // in this closure.
                IntPtr handle = this.@this.handle;
                // The pitched 2D block is freed through ErrorFromPtrL, the same call the device
                // release uses.
                Alea.CUDAInterop.cuSafeCall(Alea.CUDAInterop.ErrorFromPtrL.Value.Invoke(handle));
                return null;
            }
        }

        [Serializable]
        internal class StringIdentityEight : FSharpFunc<string, string>
        {
            internal StringIdentityEight()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class PointerStringCompositionFour : FSharpFunc<IntPtr, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, string> Inner;

            internal PointerStringCompositionFour(FSharpFunc<IntPtr, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IntPtr arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        [Serializable]
        internal class IndexedPointerStringFactoryFour : FSharpFunc<int, FSharpFunc<IntPtr, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IntPtr, string>> Outer;

            internal IndexedPointerStringFactoryFour(FSharpFunc<int, FSharpFunc<IntPtr, string>> outer)
            {
                this.Outer = outer;
            }

            public override FSharpFunc<IntPtr, string> Invoke(int arg10)
            {
                // Wraps Outer's result for the int so the pointer can be supplied in a later call.
                return new ClosureHelpers.PointerStringCompositionFour(this.Outer.Invoke(arg10));
            }
        }

        [Serializable]
        internal class StringIdentityNine : FSharpFunc<string, string>
        {
            internal StringIdentityNine()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class PointerStringCompositionFive : FSharpFunc<IntPtr, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, string> Inner;

            internal PointerStringCompositionFive(FSharpFunc<IntPtr, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IntPtr arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        [Serializable]
        internal class IndexedPointerStringFactoryFive : FSharpFunc<int, FSharpFunc<IntPtr, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IntPtr, string>> Outer;

            internal IndexedPointerStringFactoryFive(FSharpFunc<int, FSharpFunc<IntPtr, string>> outer)
            {
                this.Outer = outer;
            }

            public override FSharpFunc<IntPtr, string> Invoke(int arg10)
            {
                // Same two-stage pattern: the int is applied now and the pointer later, giving
                // Outer(i)(p).
                return new ClosureHelpers.PointerStringCompositionFive(this.Outer.Invoke(arg10));
            }
        }

        [Serializable]
        internal class LongProductSix : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LongProductSix()
            {
            }

            public override long Invoke(long x, long y)
            {
                // For example, rows 4 times columns 8 gives 32. Overflow wraps in an unchecked
                // context.
                long i = x * y;
                return i;
            }
        }

        [Serializable]
        internal class ThrowingIndexedFunc<T> : FSharpFunc<string, FSharpFunc<int, T>>
        {
            internal ThrowingIndexedFunc()
            {
            }

            /// <summary>
            /// Generic over the element type, so one failure path can stand in for any
            /// index-to-value function. Every call throws before a function is produced.
            /// </summary>
            public override FSharpFunc<int, T> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class IndexedFuncComposition<T> : FSharpFunc<int, T>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, T> Inner;

            internal IndexedFuncComposition(FSharpFunc<int, T> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Forwards the index to Inner, so its result and any exception are exactly Inner's.
            /// </summary>
            public override T Invoke(int arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        [Serializable]
        internal class PointerReaderInt64<T> : FSharpFunc<int, T>
        {
            /// <summary>
            /// Base address of the native buffer. Element idx lies elementSize * idx bytes past it.
            /// </summary>
            public nint handle;

            public nint elementSize;

            internal PointerReaderInt64(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // With elementSize 8 and idx 3, the read starts 24 bytes past handle. The long is
                // boxed and unboxed as T, so T must be long or object, or the unbox throws
                // InvalidCastException.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadInt64(this.handle + this.elementSize * idx));
            }
        }

        [Serializable]
        internal class PointerReaderInt32<T> : FSharpFunc<int, T>
        {
            public nint handle;

            public nint elementSize;

            internal PointerReaderInt32(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // Only 4 bytes are read at each element's start, even when elementSize is larger.
                // For example, elementSize 8 with idx 2 reads bytes 16 to 19. T must match int or
                // be object.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadInt32(this.handle + this.elementSize * idx));
            }
        }

        [Serializable]
        internal class PointerReaderInt16<T> : FSharpFunc<int, T>
        {
            public nint handle;

            public nint elementSize;

            internal PointerReaderInt16(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // Reads 2 bytes at handle + elementSize * idx, so idx 5 with elementSize 2 reads
                // at offset 10. The short is boxed and unboxed as T.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadInt16(this.handle + this.elementSize * idx));
            }
        }

        [Serializable]
        internal partial class ByteReader<T> : FSharpFunc<int, T>
        {
            /// <summary>
            /// Base address of the native buffer from which elements are read.
            /// </summary>
            public nint handle;

            /// <summary>
            /// Byte distance between consecutive elements, used to scale the index into an offset.
            /// </summary>
            public nint elementSize;
        }
    }
}
