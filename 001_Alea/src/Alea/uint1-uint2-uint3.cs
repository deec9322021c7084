/*
 * Defines three small value types holding one, two or three unsigned 32-bit fields, laid out
 * sequentially with fixed sizes of 4, 8 and 12 bytes. Each type orders values lexicographically,
 * field by field from x onward, through F#'s generic comparer, and tests equality by comparing
 * every field. Hash codes fold the fields in reverse order through a shift-and-add step seeded at
 * 0, so equal values hash equally. ToString hands the fields to F# printf with a "%A" format. The
 * object-typed CompareTo overloads unbox their argument, so they need a boxed value of the same
 * struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Alea
{
    #region Structs

    /// <summary>
    /// Represents a scalar vector.
    /// </summary>
    /// <remarks>
    /// This aligned scalar vector type used to retrieve the
    /// correct build-in vector type version.
    /// </remarks>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 4), Align(4)]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    [Microsoft.FSharp.Core.Struct]
    public struct uint1 : IEquatable<uint1>, System.Collections.IStructuralEquatable, IComparable<uint1>, IComparable, System.Collections.IStructuralComparable
    {
        #region Instance fields

        /// <summary>
        /// The lower coordinate.
        /// </summary>
        public uint x;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="uint1" /> struct.
        /// </summary>
        /// <param name="x">The lower coordinate.</param>
        [Microsoft.FSharp.Core.ReflectedDefinition]
        public uint1(uint x) { this.x = x; }

        #endregion

        #region Methods

        #region IComparable<T> Members

        /// <summary>
        /// Orders by x under the generic comparer, so the values compare as unsigned numbers. The
        /// result is negative, zero or positive as this x is below, equal to or above obj.x.
        /// </summary>
        public int CompareTo(uint1 obj)
        {
            uint1 other = obj;
            int c;
            c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(x, other.x);
            if (c != 0) return c;
            return 0;
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Unboxes obj and delegates to the typed overload. A null obj throws
            // NullReferenceException and a boxed value of another type throws
            // InvalidCastException, whereas Equals(object) returns false for both.
            return CompareTo((uint1)obj);
        }

        #endregion

        #region IStructuralComparable Members

        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var other = (uint1)obj;
            // The passed comp is not consulted; comparison goes through F#'s generic comparer, so
            // results match CompareTo(uint1).
            System.Collections.IComparer c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            ref uint1 objRef = ref other;
            int c0;
            c0 = c.Compare(this.x, objRef.x);
            if (c0 != 0) return c0;
            return 0;
        }

        #endregion

        #region IStructuralEquatable Members

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int acc = 0;
            // This is one step of the fold shared by all three structs. Because acc starts at 0,
            // the result is x plus 631; for x = 5 that is 636. The cast is unchecked by default,
            // so an x above int.MaxValue gives a negative term: 4294967295 becomes -1 + 631 = 630.
            acc = (int)x + ((acc <<  1) +  (acc >>(32-1)) + 631);
            return acc;
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Routes through the structural overload, so both hash entry points agree with each other
        /// and with Equals, which compares the same field.
        /// </summary>
        public override int GetHashCode() { return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }

        #endregion

        #region IStructuralEquatable Members

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            // A null or differently typed obj yields false rather than throwing; the comparer
            // argument plays no part.
            if (!(obj is uint1)) return false; else {
            var other = (uint1)obj;
            ref uint1 objRef = ref other;
            return (this.x == objRef.x);
            }
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Builds the text with F# printf's "%A" format and feeds it x. The format object's type
        /// parameters must match the curried function type, here uint to string, or the call does
        /// not type-check.
        /// </summary>
        public override string ToString() { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string,Microsoft.FSharp.Core.FSharpFunc<uint,string>>(new Licensing.SourceComparers.UInt1FormatIdentity(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<uint,string>,Microsoft.FSharp.Core.Unit,string,string,uint>("%A"))
            .Invoke(this.x); }

        #endregion

        #region IEquatable<T> Members

        /// <summary>
        /// Equal exactly when x matches. EqualityComparer&lt;uint1&gt;.Default uses this overload
        /// through IEquatable, which avoids boxing.
        /// </summary>
        public bool Equals(uint1 obj)
        {
            ref uint1 objRef = ref obj;
            return ((this.x == objRef.x));
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            if (!(obj is uint1)) return false; else {
            uint1 tmp = (uint1)obj;
            ref uint1 objRef = ref tmp;
            return (this.x == objRef.x);
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Represents a 2D vector.
    /// </summary>
    /// <remarks>
    /// This aligned 2D vector type used to retrieve the
    /// correct build-in vector type version.
    /// </remarks>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 8), Align(8)]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    [Microsoft.FSharp.Core.Struct]
    public struct uint2 : IEquatable<uint2>, System.Collections.IStructuralEquatable, IComparable<uint2>, IComparable, System.Collections.IStructuralComparable
    {
        #region Instance fields

        /// <summary>
        /// The lower coordinate.
        /// </summary>
        public uint x;

        /// <summary>
        /// The upper coordinate.
        /// </summary>
        public uint y;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="uint2" /> struct.
        /// </summary>
        /// <param name="x">The lower coordinate.</param>
        /// <param name="y">The upper coordinate.</param>
        [Microsoft.FSharp.Core.ReflectedDefinition]
        public uint2(uint x, uint y) { this.x = x; this.y = y; }

        #endregion

        #region Methods

        #region IComparable<T> Members

        /// <summary>
        /// Ordering is lexicographic: x decides first, and y is read only when the x values tie.
        /// For (1, 9) against (2, 0) the x step returns a negative result and y is never compared.
        /// For (3, 4) against (3, 7) x ties and the y step returns a negative result.
        /// </summary>
        public int CompareTo(uint2 obj)
        {
            uint2 other = obj;
            int c;
            c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(x, other.x);
            if (c != 0) return c;
            c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(y, other.y);
            if (c != 0) return c;
            return 0;
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            return CompareTo((uint2)obj);
        }

        #endregion

        #region IStructuralComparable Members

        /// <summary>
        /// Uses the same order as CompareTo(uint2), again through the generic comparer rather than
        /// comp; obj must be a boxed uint2 or the cast throws.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var other = (uint2)obj;
            System.Collections.IComparer c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            ref uint2 objRef = ref other;
            int c0;
            c0 = c.Compare(this.x, objRef.x);
            if (c0 != 0) return c0;
            c0 = c.Compare(this.y, objRef.y);
            if (c0 != 0) return c0;
            return 0;
        }

        #endregion

        #region IStructuralEquatable Members

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int acc = 0;
            // Fields fold from last to first, y then x. Each step doubles acc, adds acc >> 31 (0
            // for a non-negative acc, -1 for a negative one) and adds 631, wrapping on overflow.
            // For x = 1, y = 2: acc = 2 + 631 = 633, then 1 + 1266 + 631 = 1898. Swapping the
            // fields gives 632, then 2 + 1264 + 631 = 1897, so field order changes the hash.
            acc = (int)y + ((acc <<  1) +  (acc >>(32-1)) + 631);
            acc = (int)x + ((acc <<  1) +  (acc >>(32-1)) + 631);
            return acc;
        }

        #endregion

        #region Object Members

        public override int GetHashCode() { return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }

        #endregion

        #region IStructuralEquatable Members

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (!(obj is uint2)) return false; else {
            var other = (uint2)obj;
            ref uint2 objRef = ref other;
            // Short-circuits, so y is read only when the x values match.
            return (this.x == objRef.x) &&
                (this.y == objRef.y);
            }
        }

        #endregion

        #region Object Members

        /// <summary>
        /// The curried format function is applied to x and then to y, so the arguments reach the
        /// formatter in field order.
        /// </summary>
        public override string ToString() { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string,Microsoft.FSharp.Core.FSharpFunc<uint,Microsoft.FSharp.Core.FSharpFunc<uint,string>>>(new Licensing.SourceComparers.UInt2FormatIdentity(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<uint,Microsoft.FSharp.Core.FSharpFunc<uint,string>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<uint,uint>>("%A"))
            .Invoke(this.x)
            .Invoke(this.y); }

        #endregion

        #region IEquatable<T> Members

        public bool Equals(uint2 obj)
        {
            ref uint2 objRef = ref obj;
            return ((this.x == objRef.x) &&
                (this.y == objRef.y));
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            // After the type test this overload delegates to Equals(uint2), so the field
            // comparison lives in one place.
            if (!(obj is uint2)) return false; else return Equals(((uint2)obj));
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Represents a 3D vector.
    /// </summary>
    /// <remarks>
    /// This aligned 3D vector type used to retrieve the
    /// correct build-in vector type version.
    /// </remarks>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 12), Align(4)]
    [Microsoft.FSharp.Core.Struct]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public struct uint3 : IEquatable<uint3>, System.Collections.IStructuralEquatable, IComparable<uint3>, IComparable, System.Collections.IStructuralComparable
    {
        #region Instance fields

        /// <summary>
        /// The lower coordinate.
        /// </summary>
        public uint x;

        /// <summary>
        /// The middle coordinate.
        /// </summary>
        public uint y;

        /// <summary>
        /// The upper coordinate.
        /// </summary>
        public uint z;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="uint3" /> struct.
        /// </summary>
        /// <param name="x">The lower coordinate.</param>
        /// <param name="y">The middle coordinate.</param>
        /// <param name="z">The upper coordinate.</param>
        [Microsoft.FSharp.Core.ReflectedDefinition]
        public uint3(uint x, uint y, uint z) { this.x = x; this.y = y; this.z = z; }

        #endregion

        #region Methods

        #region IComparable<T> Members

        /// <summary>
        /// Applies the same lexicographic scheme over three fields. (5, 0, 0) sorts after (4, 9, 9)
        /// because x decides, while (4, 9, 1) sorts before (4, 9, 2) only at the z step.
        /// </summary>
        public int CompareTo(uint3 obj)
        {
            uint3 other = obj;
            int c;
            c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(x, other.x);
            if (c != 0) return c;
            c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(y, other.y);
            if (c != 0) return c;
            c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(z, other.z);
            if (c != 0) return c;
            return 0;
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            return CompareTo((uint3)obj);
        }

        #endregion

        #region IStructuralComparable Members

        /// <summary>
        /// comp goes unused here as well; x, y and z are compared in turn with the generic
        /// comparer, and the first nonzero result is returned.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var other = (uint3)obj;
            System.Collections.IComparer c = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            ref uint3 objRef = ref other;
            int c0;
            c0 = c.Compare(this.x, objRef.x);
            if (c0 != 0) return c0;
            c0 = c.Compare(this.y, objRef.y);
            if (c0 != 0) return c0;
            c0 = c.Compare(this.z, objRef.z);
            if (c0 != 0) return c0;
            return 0;
        }

        #endregion

        #region IStructuralEquatable Members

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int acc = 0;
            // Folds z, y and x in turn. For (1, 1, 1) acc goes to 632, then 1 + 1264 + 631 = 1896,
            // then 1 + 3792 + 631 = 4424. Large field values wrap around in unchecked arithmetic;
            // the hash only has to agree for equal values.
            acc = (int)z + ((acc <<  1) +  (acc >>(32-1)) + 631);
            acc = (int)y + ((acc <<  1) +  (acc >>(32-1)) + 631);
            acc = (int)x + ((acc <<  1) +  (acc >>(32-1)) + 631);
            return acc;
        }

        #endregion

        #region Object Members

        public override int GetHashCode() { return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }

        #endregion

        #region IStructuralEquatable Members

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (!(obj is uint3)) return false; else {
            var other = (uint3)obj;
            ref uint3 objRef = ref other;
            return (this.x == objRef.x) &&
                (this.y == objRef.y) &&
                (this.z == objRef.z);
            }
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Three curried applications feed x, y and z to the "%A" formatter in order. Adding or
        /// reordering fields means changing both the generic type arguments and this chain.
        /// </summary>
        public override string ToString() { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string,Microsoft.FSharp.Core.FSharpFunc<uint,Microsoft.FSharp.Core.FSharpFunc<uint,Microsoft.FSharp.Core.FSharpFunc<uint,string>>>>(new Licensing.SourceComparers.UInt3FormatIdentity(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<uint,Microsoft.FSharp.Core.FSharpFunc<uint,Microsoft.FSharp.Core.FSharpFunc<uint,string>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<uint,uint,uint>>("%A"))
            .Invoke(this.x)
            .Invoke(this.y)
            .Invoke(this.z); }

        #endregion

        #region IEquatable<T> Members

        /// <summary>
        /// Equal only when all three fields match, checked in x, y, z order with short-circuit.
        /// </summary>
        public bool Equals(uint3 obj)
        {
            ref uint3 objRef = ref obj;
            return ((this.x == objRef.x) &&
                (this.y == objRef.y) &&
                (this.z == objRef.z));
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            // A null or non-uint3 object gives false; otherwise this unboxes obj and defers to
            // Equals(uint3).
            if (!(obj is uint3)) return false; else return Equals(((uint3)obj));
        }

        #endregion

        #endregion
    }

    #endregion
}
