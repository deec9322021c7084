/*
 * Wraps a raw native address as a typed pointer to elements of T, and compares, hashes and tests
 * it for equality only by that address. Offsets are computed in bytes from the size the IR type
 * builder reports for T. Ptr, LongPtr and the + and - operators therefore step whole elements,
 * while subtracting two pointers yields a plain byte distance. The element-access members (Get,
 * Set, the indexer, Ref, Volatile and the like) never read or write through the address on the
 * host. Each formats a pooled string, hands it to a closure and returns whatever that closure
 * yields.
 */
using System;
using System.Collections;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Struct]
    public struct deviceptr<T> : IEquatable<deviceptr<T>>, IStructuralEquatable, IComparable<deviceptr<T>>, IComparable, IStructuralComparable, Builders.ICustomToUnmanagedMarshaler
    {
        /// <summary>
        /// The struct's only state: every comparison, hash, offset and marshal works from this
        /// address, and a default instance holds zero.
        /// </summary>
        internal IntPtr handle;

        public deviceptr(IntPtr handle)
        {
            this.handle = handle;
        }

        public int CompareTo(deviceptr<T> obj)
        {
            ref deviceptr<T> obj1 = ref obj;
            IntPtr handle = this.handle;
            IntPtr intPtr = obj1.handle;
            // Handles are compared as signed native integers, so an address with the top bit set
            // sorts before small addresses.
            if (handle < (nint) intPtr)
                return -1;
            return handle > (nint) intPtr ? 1 : 0;
        }

        public int CompareTo(object obj)
        {
            // Unboxing fails for anything that is not a deviceptr<T>: a wrong type throws
            // InvalidCastException, and null throws NullReferenceException.
            return this.CompareTo((deviceptr<T>) obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            // Uses the same signed handle ordering as the typed overload, so both CompareTo paths
            // always agree.
            deviceptr<T> deviceptr = (deviceptr<T>) obj;
            ref deviceptr<T> obj1 = ref deviceptr;
            IntPtr handle = this.handle;
            IntPtr intPtr = obj1.handle;
            if (handle < (nint) intPtr)
                return -1;
            return handle > (nint) intPtr ? 1 : 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // With handle 0 the result is 16777619 + (num1 << 6) + (num1 >> 2) = 16777619 +
            // 1193767232 - 532207759 = 678337092, after the shift overflows and wraps.
            int num1 = -2128831035;
            int num2 = 16777619;
            IntPtr handle = this.handle;
            // Only the low 32 bits of the handle enter the sum, so two addresses 2^32 bytes apart
            // hash alike; equal handles always give equal hashes, matching Equals.
            return num2 + ((int) (ulong) (nuint) (nint) handle + (num1 << 6) + (num1 >> 2));
        }

        public override int GetHashCode()
        {
            // Delegates to the comparer overload, so both hash paths give the same value.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // A deviceptr of a different element type fails this test and is unequal even when its
            // address matches.
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<deviceptr<T>>(obj))
                return false;
            deviceptr<T> deviceptr = (deviceptr<T>) obj;
            ref deviceptr<T> local = ref deviceptr;
            return this.handle == local.handle;
        }

        public IntPtr Handle
        {
            get
            {
                return this.handle;
            }
        }

        public T Get(int idx)
        {
            // The index plays no part in the result: a pooled format string is applied to a second
            // pooled string, and the closure turns the formatted text into the returned T.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FunctionClosures2.DevicePtrGetFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6894));
        }

        public T LongGet(long idx)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FunctionClosures2.DevicePtrLongGetFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6925));
        }

        public void Set(int idx, T value)
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FunctionClosures2.DevicePtrSetFailure(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6964));
        }

        public void LongSet(long idx, T value)
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FunctionClosures2.DevicePtrLongSetFailure(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(6995));
        }

        public T this[int idx]
        {
            get
            {
                return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FunctionClosures2.DevicePtrItemGetFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7034));
            }
            set
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FunctionClosures2.DevicePtrItemSetFailure(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7067));
            }
        }

        public T Dereference()
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FunctionClosures2.DevicePtrDereferenceFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7100));
        }

        public FSharpRef<T> Ref(int idx)
        {
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(new FunctionClosures2.DevicePtrRefFailure<T>(), new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7143));
        }

        public FSharpRef<T> LongRef(long idx)
        {
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(new FunctionClosures2.DevicePtrLongRefFailure<T>(), new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7170));
        }

        public deviceptr<T> Ptr(int idx)
        {
            // The element size is looked up from the IR type of T on every call, so stepping
            // depends on how that builder lays out T.
            IRType irType = Builders.IRTypeBuilder.Instance.Build(typeof(T), null);
            // For a 4-byte T and idx 3 this yields handle + 12; a negative idx moves backwards.
            // The product is computed in 32-bit int arithmetic before it is added.
            return new deviceptr<T>(this.handle + idx * irType.SizeInfo.size);
        }

        public deviceptr<T> LongPtr(long idx)
        {
            IRType irType = Builders.IRTypeBuilder.Instance.Build(typeof(T), null);
            // The multiply is done in 64 bits and then narrowed to a native integer, so offsets
            // larger than the int range are representable on 64-bit hosts.
            return new deviceptr<T>(handle + (nint) (idx * irType.SizeInfo.size));
        }

        public volatile_deviceptr<T> Volatile()
        {
            return PrintfModule.PrintFormatToStringThen<volatile_deviceptr<T>, FSharpFunc<string, volatile_deviceptr<T>>>(new FunctionClosures2.DevicePtrVolatileFailure<T>(), new PrintfFormat<FSharpFunc<string, volatile_deviceptr<T>>, Unit, string, volatile_deviceptr<T>, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7205));
        }

        public void VolatileSet(int idx, T value)
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FunctionClosures2.DevicePtrVolatileSetFailure(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7242));
        }

        public void VolatileLongSet(long idx, T value)
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FunctionClosures2.DevicePtrVolatileLongSetFailure(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7289));
        }

        public T VolatileGet(int idx)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FunctionClosures2.DevicePtrVolatileGetFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7344));
        }

        public T VolatileLongGet(long idx)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FunctionClosures2.DevicePtrVolatileLongGetFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7391));
        }

        public void VolatileSet(T value)
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FunctionClosures2.DevicePtrVolatileSetValueFailure(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7242));
        }

        public T VolatileDereference()
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FunctionClosures2.DevicePtrVolatileDereferenceFailure<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(7344));
        }

        public deviceptr<U> Reinterpret<U>()
        {
            // Keeps the address unchanged; later Ptr arithmetic on the result steps by the size of
            // U instead of T.
            return new deviceptr<U>(this.handle);
        }

        public override string ToString()
        {
            // Formats only the raw handle through a pooled format string; the element type does
            // not appear in the text.
            return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<IntPtr, string>>(new FunctionClosures2.DevicePtrFormatIdentity(), new PrintfFormat<FSharpFunc<IntPtr, string>, Unit, string, string, IntPtr>(StringPool.ReadString(7446))).Invoke(this.handle);
        }

        [ReflectedDefinition]
        public static deviceptr<T> operator +(deviceptr<T> ptr, int idx)
        {
            // Steps by idx elements, not bytes, through Ptr.
            return ptr.Ptr(idx);
        }

        [ReflectedDefinition]
        public static deviceptr<T> operator -(deviceptr<T> ptr, int idx)
        {
            // Negates idx and reuses Ptr, so p - 2 equals p + (-2).
            return ptr.Ptr(-idx);
        }

        [PointerDiff]
        public static long operator -(deviceptr<T> ptr1, deviceptr<T> ptr2)
        {
            // Yields a byte count, not an element count: handles 0x1010 and 0x1000 give 16 even
            // when T is 4 bytes wide.
            return (long) ptr1.handle - (long) ptr2.handle;
        }

        FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType irType, object value, IntPtr destination)
        {
            unsafe
            {
                *(IntPtr*) destination = this.handle;
            }
            Unit unit = null;
            // Returns Some rather than None after writing the handle.
            return FSharpOption<Unit>.Some(unit);
        }

        public bool Equals(deviceptr<T> obj)
        {
            ref deviceptr<T> local = ref obj;
            // Equality is by address alone, consistent with CompareTo returning 0 and with
            // GetHashCode.
            return this.handle == local.handle;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<deviceptr<T>>(obj))
                return false;
            deviceptr<T> deviceptr = (deviceptr<T>) obj;
            ref deviceptr<T> obj1 = ref deviceptr;
            IntPtr handle = this.handle;
            IntPtr intPtr = obj1.handle;
            return handle == intPtr;
        }
    }
}
