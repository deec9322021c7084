/*
 * Defines three independent interop types. double2 is a pair of doubles with lexicographic
 * ordering, == based equality, a combined hash, conversion to and from System.Numerics.Complex,
 * and a combiner for weighted means. ToUnmanagedMarshalContext holds an optional function from
 * object to IntPtr. OfUnmanagedMarshalResult is a two-case F#-style union: either a new object
 * carrying a value, or a single shared in-place case with no data.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Alea;

namespace Alea
{
    /// <summary>
    /// Sequential layout with Size 16 places x at byte offset 0 and y at offset 8, so an array of
    /// double2 is a packed run of x,y pairs.
    /// </summary>
    [Align(16)]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Serializable]
    public struct double2 : IEquatable<double2>, System.Collections.IStructuralEquatable, IComparable<double2>, IComparable, System.Collections.IStructuralComparable
    {
        public double       x;
        public double       y;

        [ReflectedDefinition]
        public double2(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        /// <summary>
        /// Orders lexicographically: x decides, and y is consulted only when the x values compare
        /// equal. For example, (1,5) against (1,2) gives 0 on x, then 1 on y. If neither &lt;, &gt;
        /// nor == holds, which happens when a NaN is involved, the F# generic comparer decides.
        /// </summary>
        public int CompareTo(double2 obj)
        {
            System.Collections.IComparer comp = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            {
                var a = x;
                var b = obj.x;
                int c = ((a < b) ? -1 : ((a > b) ? 1 : ((a == b) ? 0 : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, a, b))));
                if (c != 0)
                {
                    return c;
                }
            }
            // Reloads the same comparer before comparing y; the value does not change.
            comp = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            {
                var a = y;
                var b = obj.y;
                return ((a < b) ? -1 : ((a > b) ? 1 : ((a == b) ? 0 : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, a, b))));
            }
        }
        /// <summary>
        /// The unboxing cast throws for a null argument or for an object that is not a double2,
        /// rather than returning a sign.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((double2)obj);
        }
        /// <summary>
        /// Same x-then-y ordering as the typed overload, except that the supplied comparer replaces
        /// the default one in the NaN fallback.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            double2 tmp = (double2)obj;
            {
                var a = x;
                var b = tmp.x;
                int c = ((a < b) ? -1 : ((a > b) ? 1 : ((a == b) ? 0 : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, a, b))));
                if (c != 0)
                {
                    return c;
                }
            }
            {
                var a = y;
                var b = tmp.y;
                return ((a < b) ? -1 : ((a > b) ? 1 : ((a == b) ? 0 : Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, a, b))));
            }
        }
        /// <summary>
        /// Folds y first and then x into an accumulator starting at 0, with num = 3 + hash + (num
        /// &lt;&lt; 1) + (num &gt;&gt; 31) at each step. After y, num is 3 + hash(y), and that
        /// value is then shifted and mixed with hash(x).
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int num = 0;
            num = 3 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, y) + ((num << 1) + (num >> 31)));
            num = 3 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, x) + ((num << 1) + (num >> 31)));
            return num;
        }
        public override int GetHashCode()
        {
            // Uses the F# generic equality comparer, so this hash is the one used by the
            // structural overload with its default comparer.
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Ignores the comparer and compares both components with ==, so a NaN in either field
        /// makes the result false, even for a value compared with itself, while 0.0 and -0.0 are
        /// equal.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (!Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<double2>(obj))
            {
                return false;
            }
            else
            {
                double2 tmp = (double2)obj;
                if (x == tmp.x)
                {
                    return y == tmp.y;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Convert <see cref="double2"/> to <see cref="System.Numerics.Complex"/> type.
        /// </summary>
        public  Complex  ToComplex()
        {
            // x becomes the real part and y the imaginary part; OfComplex performs the reverse
            // mapping.
            return new Complex(x, y);
        }

        /// <summary>
        /// Convert single <see cref="double2"/> to <see cref="System.Numerics.Complex"/> type.
        /// </summary>
        public static Complex ToComplex(double2 c)
        {
            return new Complex(c.x, c.y);
        }

        /// <summary>
        /// Convert array <see cref="double2"/>[] to <see cref="System.Numerics.Complex"/>[] type.
        /// </summary>
        public static Complex[] ToComplex(double2[] c)
        {
            // A null array throws, while an empty array yields an empty Complex array. Otherwise
            // each element is copied into a newly allocated result of the same length.
            if (c == null) throw new System.ArgumentNullException("c");

            var n = c.Length;
            var result = new Complex[n];
            var c_end = n;
            for (var i = 0; i < c_end; ++i)
            {
                result[i] = new Complex(c[i].x, c[i].y);
            }
            return result;
        }

        /// <summary>
        /// Convert single <see cref="System.Numerics.Complex"/> to <see cref="double2"/> type.
        /// </summary>
        public static  double2 OfComplex(Complex c)
        {
            return new double2(c.Real, c.Imaginary);
        }

        /// <summary>
        /// Convert array <see cref="System.Numerics.Complex"/>[] to <see cref="double2"/>[] type.
        /// </summary>
        public static double2[] OfComplex(Complex[] c)
        {
            // Same contract as the array ToComplex, in the opposite direction: null throws, empty
            // gives empty, and Real and Imaginary fill x and y by index.
            if (c == null) throw new System.ArgumentNullException("c");

            var n = c.Length;
            var result = new double2[n];
            var c_end = n;
            for (var i = 0; i < c_end; ++i)
            {
                result[i] = new double2(c[i].Real, c[i].Imaginary);
            }
            return result;
        }

        /// <summary>
        /// Complex zero.
        /// </summary>
        public static double2 Zero { get { return new double2(0.0, 0.0); } }

        /// <summary>
        /// Treats x as a mean and y as its weight, and merges two such summaries into one. For
        /// example, (2,1) and (5,2) give sw = 3 and mean = (2*1 + 5*2)/3 = 4, so the result is
        /// (4,3). The returned weight is the summed weight, so repeated merging yields the overall
        /// weighted mean. When the weights sum to exactly 0, the mean is set to 0 instead of
        /// dividing by zero.
        /// </summary>
        [ReflectedDefinition]
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static double2 IterativeMean(double2 m1, double2 m2)
        {
            var wa = m1.y;
            var wb = m2.y;
            var ma = m1.x;
            var mb = m2.x;
            var sw = wa + wb;
            var mean = (sw == 0.0) ? 0.0 : (ma * wa + mb * wb) / sw;
            return new double2(mean, sw);
        }

        /// <summary>
        /// Builds a curried F# printf formatter for "(%.2f, %.2f)" and applies it to x and y, so
        /// (1.234, 5) renders as "(1.23, 5.00)".
        /// </summary>
        public override System.String ToString()
        {
            var format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.String, Microsoft.FSharp.Core.FSharpFunc<System.Double,Microsoft.FSharp.Core.FSharpFunc<System.Double,System.String>>>(Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>.FromConverter(s => s), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Double,Microsoft.FSharp.Core.FSharpFunc<System.Double,System.String>>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.Tuple<System.Double,System.Double>>("(%.2f, %.2f)"));
            return Microsoft.FSharp.Core.FSharpFunc<System.Double, System.Double>.InvokeFast<System.String>(format, x, y);
        }
        public bool Equals(double2 obj)
        {
            {
                var tmp = x;
                var tmp_1 = obj.x;
                bool pattern_matching_result;
                // The NaN tests use the fact that only NaN is unequal to itself.
                if (tmp != tmp)
                {
                    if (tmp_1 == tmp_1)
                    {
                        pattern_matching_result = true;
                    }
                    else
                    {
                        pattern_matching_result = false;
                    }
                }
                else
                {
                    pattern_matching_result = false;
                }
                // Every NaN path ends in false. The overall result therefore matches x == obj.x &&
                // y == obj.y: two NaN components are never equal.
                if (pattern_matching_result == true)
                {
                    return false;
                }
                else
                {
                    if (tmp == tmp_1)
                    {
                        {
                            var tmp_1_1 = y;
                            var tmp_1_2 = obj.y;
                            if (tmp_1_1 != tmp_1_1)
                            {
                                if (tmp_1_2 == tmp_1_2)
                                {
                                    return false;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return tmp_1_1 == tmp_1_2;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns false for null or for any object that is not a double2; otherwise it defers to
        /// the typed Equals and its NaN behavior.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<double2>(obj))
            {
                return false;
            }
            else
            {
                return Equals((double2)obj);
            }
        }
    }

    /// <summary>
    /// F# record with a single field: an optional callback that maps a managed object to an IntPtr.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.RecordType)]
    [Serializable]
    public sealed class ToUnmanagedMarshalContext : object
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal  Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.FSharpFunc<object,IntPtr>> trackingOption;
        /// <summary>
        /// Stores the option as given. A null argument is the F# None case.
        /// </summary>
        public ToUnmanagedMarshalContext(Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.FSharpFunc<object,IntPtr>> trackOpt)
        {
            trackingOption = trackOpt;
        }
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.FSharpFunc<object,IntPtr>> TrackOpt
        {
            get
            {
                return trackingOption;
            }
        }
        /// <summary>
        /// Creates a new context with no tracking function, None being represented by null, on each
        /// access.
        /// </summary>
        public static ToUnmanagedMarshalContext Default
        {
            get
            {
                return new ToUnmanagedMarshalContext(null);
            }
        }
    }

    /// <summary>
    /// Two-case union. MarshaledNewObject carries an object and has Tag 0; MarshaledInplace carries
    /// nothing and has Tag 1. Tags, equality and hashing all dispatch on the runtime subclass.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), DebuggerDisplay("{DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [Serializable]
    public abstract class  OfUnmanagedMarshalResult : System.IEquatable<OfUnmanagedMarshalResult>, System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// The data-free in-place case is created once here, and the MarshaledInplace property
        /// returns this same instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly OfUnmanagedMarshalResult MarshaledInplaceValue=new OfUnmanagedMarshalResult._MarshaledInplace();
        /// <summary>
        /// The internal constructor keeps derivation within this assembly, so the two nested
        /// subclasses are the only cases.
        /// </summary>
        [DebuggerNonUserCode]
        internal OfUnmanagedMarshalResult()
        {}
        /// <summary>
        /// Allocates a new case object on every call. The item is stored as given, including null.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static OfUnmanagedMarshalResult NewMarshaledNewObject(object item)
        {
            return new OfUnmanagedMarshalResult.MarshaledNewObject(item);
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool  IsMarshaledNewObject
        {
            [DebuggerNonUserCode]
            get
            {
                return this is OfUnmanagedMarshalResult.MarshaledNewObject;
            }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static OfUnmanagedMarshalResult  MarshaledInplace
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get
            {
                return OfUnmanagedMarshalResult.MarshaledInplaceValue;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool  IsMarshaledInplace
        {
            [DebuggerNonUserCode]
            get
            {
                return this is OfUnmanagedMarshalResult._MarshaledInplace;
            }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int  Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // The tag is 1 only for the in-place subclass; any other instance reports 0.
                return (this is OfUnmanagedMarshalResult._MarshaledInplace) ? 1 : 0;
            }
        }

        [DebuggerNonUserCode]
        internal object  DebugDisplay()
        {
            // Formats the value with F# %A, which backs the DebuggerDisplay attribute on the type.
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<OfUnmanagedMarshalResult,System.String>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<OfUnmanagedMarshalResult,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>("%A")).Invoke(this);
        }
        /// <summary>
        /// A new-object case hashes as 3 + hash(item) + (1 &lt;&lt; 1) + (1 &gt;&gt; 31), which is
        /// 5 + hash(item). The in-place case always hashes to 0.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            {
                {
                    {
                        if (this is OfUnmanagedMarshalResult.MarshaledNewObject)
                        {
                            var tmp_1_1 = (OfUnmanagedMarshalResult.MarshaledNewObject)this;
                            {
                                int num = 1;
                                num = 3 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, tmp_1_1.item) + ((num << 1) + (num >> 31)));
                                return num;
                            }
                        }
                        else
                        {
                            {
                                return 0;
                            }
                        }
                    }
                }
            }
        }
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Two values are equal when both tags match and either both are in-place or their items
        /// are equal under the supplied comparer. A non-union or null argument gives false.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                var tmp = obj as OfUnmanagedMarshalResult;
                if (tmp != null)
                {
                    // Comparing tags first means that a new-object case is never equal to the
                    // in-place case, whatever its item holds.
                    int tag1 = this is OfUnmanagedMarshalResult._MarshaledInplace ? 1 : 0;
                    int tag2 = tmp is OfUnmanagedMarshalResult._MarshaledInplace ? 1 : 0;
                    if (tag1 == tag2)
                    {
                        if (this is OfUnmanagedMarshalResult.MarshaledNewObject)
                        {
                            var tmp_1_1 = (OfUnmanagedMarshalResult.MarshaledNewObject)this;
                            var tmp_2_1 = (OfUnmanagedMarshalResult.MarshaledNewObject)tmp;
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, tmp_1_1.item, tmp_2_1.item);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Same tag-then-item logic as the comparer overload. Items are compared with the F#
        /// equivalence-relation form of generic equality instead of a supplied comparer.
        /// </summary>
        public bool Equals(OfUnmanagedMarshalResult obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag1 = this is OfUnmanagedMarshalResult._MarshaledInplace ? 1 : 0;
                    int tag2 = obj is OfUnmanagedMarshalResult._MarshaledInplace ? 1 : 0;
                    if (tag1 == tag2)
                    {
                        if (this is OfUnmanagedMarshalResult.MarshaledNewObject)
                        {
                            var tmp = (OfUnmanagedMarshalResult.MarshaledNewObject)this;
                            var tmp_1_1 = (OfUnmanagedMarshalResult.MarshaledNewObject)obj;
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<object>(tmp.item, tmp_1_1.item);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Null or a non-union argument gives false; anything else goes to the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var tmp = obj as OfUnmanagedMarshalResult;
            if (tmp != null)
            {
                return this.Equals(tmp);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Case carrying the marshaled object. The field is readonly, so the item is fixed at
        /// construction.
        /// </summary>
        [DebuggerTypeProxy(typeof(OfUnmanagedMarshalResult.MarshaledNewObjectDebugView))]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        [Serializable]
        public  class MarshaledNewObject : OfUnmanagedMarshalResult
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly object item;
            [DebuggerNonUserCode]
            internal MarshaledNewObject(object item)
            {
                this.item = item;
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public object  Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }
        /// <summary>
        /// Data-free case, reachable only through the shared MarshaledInplace instance.
        /// IsMarshaledInplace and Tag identify it by type.
        /// </summary>
        [DebuggerTypeProxy(typeof(OfUnmanagedMarshalResult.MarshaledInplaceDebugView))]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        [Serializable]
        internal  class _MarshaledInplace : OfUnmanagedMarshalResult
        {
            [DebuggerNonUserCode]
            internal _MarshaledInplace()
            {}
        }
        /// <summary>
        /// Proxy that the debugger shows for a new-object case, exposing its item through Item.
        /// </summary>
        internal class MarshaledNewObjectDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal  OfUnmanagedMarshalResult.MarshaledNewObject marshaledNewObject;
            [DebuggerNonUserCode]
            public MarshaledNewObjectDebugView(OfUnmanagedMarshalResult.MarshaledNewObject obj)
            {
                this.marshaledNewObject = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public object  Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return marshaledNewObject.item;
                }
            }
        }
        /// <summary>
        /// Proxy for the in-place case. It holds the instance but exposes nothing, since the case
        /// has no data.
        /// </summary>
        internal class MarshaledInplaceDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal  OfUnmanagedMarshalResult._MarshaledInplace marshaledInplace;
            [DebuggerNonUserCode]
            public MarshaledInplaceDebugView(OfUnmanagedMarshalResult._MarshaledInplace obj)
            {
                this.marshaledInplace = obj;
            }
        }
    }
}
