/*
 * Pairs a device pointer with a row pitch counted in elements, to address a two-dimensional block
 * of device memory. Every element accessor delegates to a formatter closure: the int forms and the
 * indexer go through StaticGet and StaticSet, and the long forms use closures of their own.
 * Ordering and structural equality look at the pointer first, then the pitch, while the typed
 * Equals compares raw handles. As a custom marshaler it writes the handle and the pitch as two
 * adjacent native-size integers.
 */
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
    [System.Serializable]
    [Struct]
    public struct Pitched2DPtr<T> : System.IComparable, System.IComparable<Pitched2DPtr<T>>, System.IEquatable<Pitched2DPtr<T>>, System.Collections.IStructuralEquatable, System.Collections.IStructuralComparable, ICustomToUnmanagedMarshaler
    {
        public deviceptr<T> pointer;
        /// <summary>
        /// Row stride is in elements, not bytes, and is stored as nint so that it matches the
        /// native integer the marshaler writes.
        /// </summary>
        public nint pitchInElements;

        [ReflectedDefinition]
        public Pitched2DPtr(deviceptr<T> pointer, nint pitchInElements) { this.pointer = pointer; this.pitchInElements = pitchInElements; }

        #region Object Overrides

        // System.IComparable<Pitched2DPtr<T>>
        public int CompareTo(Pitched2DPtr<T> obj)
        {
            Pitched2DPtr<T> other = obj;
            var comp = LanguagePrimitives.GenericComparer;
            // The pointer decides any nonzero result, and only equal pointers fall through to the
            // pitch.
            var result = pointer.CompareTo(other.pointer, comp);
            if (result < 0) { return result; }
            if (result > 0) { return result; }
            // Pitch compares as a plain signed nint, so pitch 256 against 512 gives -1.
            if (pitchInElements < other.pitchInElements) { return -1; }
            return pitchInElements > other.pitchInElements ? 1 : 0;
        }

        // System.IComparable
        public int CompareTo(object obj)
        {
            // A null or wrongly typed argument makes this unboxing cast throw rather than return
            // an order.
            return CompareTo((Pitched2DPtr<T>)obj);
        }

        // System.Collections.IStructuralComparable
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            Pitched2DPtr<T> other = (Pitched2DPtr<T>)obj;
            var result = pointer.CompareTo(other.pointer, comp);
            if (result < 0) { return result; }
            if (result > 0) { return result; }
            if (pitchInElements < other.pitchInElements) { return -1; }
            return pitchInElements > other.pitchInElements ? 1 : 0;
        }

        // System.Collections.IStructuralEquatable
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            var num = 0;
            // Starting from 0 the shift terms vanish, so pitch 512 gives -1640531527 + 512 =
            // -1640531015. The next line mixes the pointer's hash into that value, wrapping on
            // overflow in the default unchecked context. Only the low 32 bits of the pitch count.
            num = -1640531527 + ((int)pitchInElements + ((num << 6) + (num >> 2)));
            num = -1640531527 + (pointer.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            return num;
        }

        // System.Object
        public override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

        // System.Collections.IStructuralEquatable
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            // Any other type, null included, is unequal. The pointer is compared through comp
            // before the pitch.
            if (obj is Pitched2DPtr<T>)
            {
                var other = (Pitched2DPtr<T>)obj;
                if (pointer.Equals(other.pointer, comp))
                {
                    return pitchInElements == other.pitchInElements;
                }
                return false;
            }
            return false;
        }

        #endregion

        #region Pointer/Ref

        [ReflectedDefinition]
        public static T StaticGet(Pitched2DPtr<T> ptr, int row, int col)
        {
            // The result comes only from the formatter closure applied to pooled format and
            // argument strings; ptr, row and col are not read on this path.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(
                new ClosureHelpers.PitchedGetFormatter<T>(),
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(6925));
        }

        [ReflectedDefinition]
        public static void StaticSet(Pitched2DPtr<T> ptr, int row, int col, T value)
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(
                new ClosureHelpers.PitchedSetFormatter(),
                new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(6995));
        }

        public T Get(int row, int col)
        {
            // The int accessors and the indexer share StaticGet and StaticSet, so they behave
            // alike.
            return Pitched2DPtr<T>.StaticGet(this, row, col);
        }

        public T LongGet(long row, long col)
        {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(
                new ClosureHelpers.PitchedLongGetFormatter<T>(),
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(6925));
        }

        public void Set(int row, int col, T value)
        {
            Pitched2DPtr<T>.StaticSet(this, row, col, value);
        }

        public void LongSet(long row, long col, T value)
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(
                new ClosureHelpers.PitchedLongSetFormatter(),
                new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(6995));
        }

        public FSharpRef<T> Ref(int row, int col)
        {
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(
                new ClosureHelpers.PitchedRefFormatter<T>(),
                new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(7170));
        }

        public FSharpRef<T> LongRef(long row, long col)
        {
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(
                new ClosureHelpers.PitchedLongRefFormatter<T>(),
                new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(7170));
        }

        public T this[int row, int col]
        {
            get { return Pitched2DPtr<T>.StaticGet(this, row, col); }
            set { Pitched2DPtr<T>.StaticSet(this, row, col, value); }
        }

        #endregion
        
        #region Marshaler

        /// <summary>
        /// The layout is the handle at offset 0 and the pitch straight after it, one native integer
        /// each. The buffer must therefore hold two nint values, which is 16 bytes in a 64-bit
        /// process. The method always returns Some, never None.
        /// </summary>
        unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType irType, object value, nint buffer)
        {
            *(nint*)buffer = pointer.handle;
            *(nint*)(buffer + Intrinsic.__sizeof<nint>()) = pitchInElements;
            return FSharpOption<Unit>.Some(null);
        }

        #endregion

        #region obj.Equals

        // System.IEquatable<Pitched2DPtr<T>>
        public bool Equals(Pitched2DPtr<T> obj)
        {
            Pitched2DPtr<T> other = obj;
            // Compares raw handles rather than calling pointer.Equals with a comparer, then
            // compares the pitch; the values are equal only when both match.
            if (pointer.handle == other.pointer.handle)
            {
                return pitchInElements == other.pitchInElements;
            }
            return false;
        }

        // System.Object
        public override bool Equals(object obj)
        {
            if (obj is Pitched2DPtr<T>)
            {
                return Equals((Pitched2DPtr<T>)obj);
            }

            return false;
        }

        #endregion
    }
}
