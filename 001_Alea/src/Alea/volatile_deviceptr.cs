/*
 * Wraps a raw device address typed by T, and orders, equates and hashes values only by that
 * address. On the host it can offset and subtract addresses, with offsets scaled by T's size from
 * its built IR type. It marshals itself by writing the address into unmanaged memory. Every
 * element read, write and reference method throws.
 */
using System;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    /// <summary>
    /// A volatile pointer is used to model GPU device pointers. It cannot be cached and optimized differently.
    /// </summary>
    [Serializable]
    [Struct]
    public struct volatile_deviceptr<T> : IEquatable<volatile_deviceptr<T>>, System.Collections.IStructuralEquatable, IComparable<volatile_deviceptr<T>>, IComparable, System.Collections.IStructuralComparable, ICustomToUnmanagedMarshaler
    {
        /// <summary>
        /// The raw address: all comparison, equality, hashing and arithmetic use it alone.
        /// </summary>
        internal IntPtr handle;

        public volatile_deviceptr(IntPtr handle)
        {
            this.handle = handle;
        }

        #region ICompable<generic T>

        /// <summary>
        /// Compares the addresses as signed 64-bit numbers, returning -1, 0 or 1.
        /// </summary>
        public int CompareTo(volatile_deviceptr<T> obj)
        {
            var a = handle.ToInt64();
            var b = obj.handle.ToInt64();
            if (a < b) return -1;
            else if (a > b) return 1;
            else return 0;
        }

        #endregion

        #region IComparable

        /// <summary>
        /// obj must be a boxed volatile_deviceptr&lt;T&gt;; any other value, null included, makes
        /// the unboxing cast throw.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((volatile_deviceptr<T>)obj);
        }

        #endregion

        #region IStructuralComparable

        /// <summary>
        /// Orders the same way as the typed CompareTo, by signed 64-bit address, and has the same
        /// unboxing requirement on obj.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var y = (volatile_deviceptr<T>)obj;
            var a = handle.ToInt64();
            var b = y.handle.ToInt64();
            if (a < b) return -1;
            else if (a > b) return 1;
            else return 0;
        }

        #endregion

        #region IStructuralEquatable

        /// <summary>
        /// num starts at 0, so both shift terms are zero and the hash reduces to the fixed constant
        /// plus the low 32 bits of the address, wrapping unchecked. Equal addresses therefore
        /// always hash equally.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            var num = 0;
            num = -1640531527 + ((int)(ulong)handle + ((num << 6) + (num >> 2)));
            return num;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Returns false for null or for any other type; otherwise it compares only the addresses.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (!(obj is volatile_deviceptr<T>)) return false;
            var y = (volatile_deviceptr<T>)obj;
            return handle == y.handle;
        }

        #endregion

        public IntPtr Handle { get { return handle; } }

        /// <summary>
        /// On the host, element access always throws; the same holds for LongGet, both Set methods,
        /// the indexer and both Ref methods.
        /// </summary>
        public T Get(int idx)
        {
            throw new Exception("It is extremely dangerous");
        }

        public T LongGet(long idx)
        {
            throw new Exception("It is extremely dangerous");
        }

        public void Set(int idx, T value)
        {
            throw new Exception("It is extremely dangerous");
        }

        public void LongSet(long idx, T value)
        {
            throw new Exception("It is extremely dangerous");
        }

        public T this[int idx]
        {
            get { throw new Exception("It is extremely dangerous"); }
            set { throw new Exception("It is extremely dangerous"); }
        }

        public FSharpRef<T> Ref(int idx)
        {
            throw new Exception("It is extremely dangerous");
        }

        public FSharpRef<T> LongRef(long idx)
        {
            throw new Exception("It is extremely dangerous");
        }

        /// <summary>
        /// Offsets by idx elements using T's IR size as the byte stride: with a 4-byte T, idx 3
        /// gives handle + 12. The multiplication is done in int.
        /// </summary>
        public volatile_deviceptr<T> Ptr(int idx)
        {
            var rawType = IRTypeBuilder.Instance.Build(typeof (T), null);
            return new volatile_deviceptr<T>(handle + idx * rawType.SizeInfo.size);
        }

        /// <summary>
        /// Same as Ptr, but the address and the offset are computed in 64 bits.
        /// </summary>
        public volatile_deviceptr<T> LongPtr(long idx)
        {
            var rawType = IRTypeBuilder.Instance.Build(typeof(T), null);
            return new volatile_deviceptr<T>(new IntPtr(handle.ToInt64() + idx*rawType.SizeInfo.size));
        }

        public override string ToString()
        {
            return string.Format("{0}", handle);
        }

		[ReflectedDefinition]
        public static volatile_deviceptr<T> operator +(volatile_deviceptr<T> ptr, int idx)
        {
            return ptr.Ptr(idx);
        }

        /// <summary>
        /// Subtraction is Ptr(-idx): with an 8-byte T, ptr - 2 moves the address back 16 bytes.
        /// </summary>
        [ReflectedDefinition]
        public static volatile_deviceptr<T> operator -(volatile_deviceptr<T> ptr, int idx)
        {
            return ptr.Ptr(-idx);
        }

        /// <summary>
        /// On the host this returns the raw byte distance between the addresses, not divided by T's
        /// size: with a 4-byte T, pointers 12 bytes apart give 12.
        /// </summary>
        [PointerDiff]
        public static long operator -(volatile_deviceptr<T> ptr1, volatile_deviceptr<T> ptr2)
        {
            return ptr1.handle.ToInt64() - ptr2.handle.ToInt64();
        }

        #region ICustomToUnmanagedMarshaler

        /// <summary>
        /// Stores the address into the pointer-sized slot that unmanagedRawValue points to, then
        /// returns Some.
        /// </summary>
        unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType rawType, object keepAlive, IntPtr unmanagedRawValue)
        {
            // dest <-- source
            var p = (void**)unmanagedRawValue.ToPointer();
            *p = handle.ToPointer();
            return FSharpOption<Unit>.Some(null);
        }

        #endregion

        #region IEquatable<volatile_deviceptr<T>>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="obj">An object to compare with this object.
        ///                 </param>
        public bool Equals(volatile_deviceptr<T> obj)
        {
            // True exactly when CompareTo would return 0, because both look only at the address.
            var y = obj;
            return handle == y.handle;
        }

        #endregion

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. 
        ///                 </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            // Null or any other type yields false; otherwise only the addresses are compared, as
            // in the typed Equals.
            if (!(obj is volatile_deviceptr<T>)) return false;
            var y = (volatile_deviceptr<T>)obj;
            return handle == y.handle;
        }
    }
}
