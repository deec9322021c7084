/*
 * Defines three value types that describe how an IR struct or union is laid out. The first is an
 * alignment kind with three cases: natural, a specified integer, and packed. The second is a
 * layout hint that pairs an array of field offsets with a total size. The third is a building
 * parameter that bundles field name/type pairs with an alignment kind and an optional layout hint.
 * Equality and hashing on each type compare contents rather than references. The building
 * parameter's equality and hash also call into the alignment kind's and the hint's own equality.
 * The Create overloads turn three kinds of field input into one name/type tuple array, and use the
 * natural alignment when none is passed.
 */
#pragma warning disable 1591

namespace Alea
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Collections.Concurrent;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Reflection;
    using Microsoft.FSharp.Quotations;
    
    public static partial class Constructs
    {
        public abstract partial class IRStructOrUnionAlignmentKind : global::System.IEquatable<IRStructOrUnionAlignmentKind>, global::System.Collections.IStructuralEquatable, global::System.IComparable<IRStructOrUnionAlignmentKind>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Structural equality with a comparer, used when an alignment kind sits inside another
            /// structure such as IRStructOrUnionBuildingParam. Any obj that is not an
            /// IRStructOrUnionAlignmentKind gives false. The comparer is not consulted, because the
            /// only payload is an int compared directly.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                bool result;
                if (this != null)
                {
                    IRStructOrUnionAlignmentKind value2 = obj as IRStructOrUnionAlignmentKind;
                    if (value2 != null)
                    {
                        // Each case gets a tag: packed is 2, specified is 1 and everything else
                        // (the natural case) is 0. Different cases can then be rejected by
                        // comparing two ints, before any cast is attempted.
                        int num;
                        int num2;
                        if (this is IRStructOrUnionAlignmentKind._Packed)
                        {
                            num = 2;
                        }
                        else if (this is IRStructOrUnionAlignmentKind.Specified)
                        {
                            num = 1;
                        }
                        else
                        {
                            num = 0;
                        }
                        var value3 = value2;
                        if (value3 is IRStructOrUnionAlignmentKind._Packed)
                        {
                            num2 = 2;
                        }
                        else if (value3 is IRStructOrUnionAlignmentKind.Specified)
                        {
                            num2 = 1;
                        }
                        else
                        {
                            num2 = 0;
                        }
                        // Equal tags mean both sides are the same case, so the downcasts below
                        // cannot fail. For example, packed against natural gives 2 against 0,
                        // which returns false here.
                        if (num == num2)
                        {
                            // Only the specified case carries data. For natural and packed,
                            // matching tags alone mean equal, so every instance of those cases
                            // equals every other.
                            if (this is IRStructOrUnionAlignmentKind.Specified)
                            {
                                var tag = (IRStructOrUnionAlignmentKind.Specified)this;
                                var tag2 = (IRStructOrUnionAlignmentKind.Specified)value2;
                                // Compares the alignment integers, for example Specified(8)
                                // against Specified(16) gives false, while Specified(8) against
                                // Specified(8) gives true.
                                return (tag.item == tag2.item);
                            }
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        // Either obj was null or it was some other type, and the as-cast above
                        // turned both into null.
                        result = false;
                    }
                }
                else
                {
                    result = obj == null;
                }
                return result;
            }
            /// <summary>
            /// Typed equality with the same tag-then-payload steps as the comparer overload above.
            /// A null argument gives false.
            /// </summary>
            public bool Equals(IRStructOrUnionAlignmentKind obj)
            {
                bool result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num;
                        int num2;
                        if (this is IRStructOrUnionAlignmentKind._Packed)
                        {
                            num = 2;
                        }
                        else if (this is IRStructOrUnionAlignmentKind.Specified)
                        {
                            num = 1;
                        }
                        else
                        {
                            num = 0;
                        }
                        var value3 = obj;
                        if (value3 is IRStructOrUnionAlignmentKind._Packed)
                        {
                            num2 = 2;
                        }
                        else if (value3 is IRStructOrUnionAlignmentKind.Specified)
                        {
                            num2 = 1;
                        }
                        else
                        {
                            num2 = 0;
                        }
                        if (num == num2)
                        {
                            if (this is IRStructOrUnionAlignmentKind.Specified)
                            {
                                var tag = (IRStructOrUnionAlignmentKind.Specified)this;
                                var tag2 = (IRStructOrUnionAlignmentKind.Specified)obj;
                                return (tag.item == tag2.item);
                            }
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = obj == null;
                }
                return result;
            }
            /// <summary>
            /// Forwards to the typed Equals, so a null obj or an object of an unrelated type
            /// returns false.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                IRStructOrUnionAlignmentKind value = obj as IRStructOrUnionAlignmentKind;
                if (value != null)
                {
                    return this.Equals(value);
                }
                return false;
            }
            /// <summary>
            /// The natural alignment case, which has no payload. Its constructor is internal, so
            /// code outside the assembly gets this case only through the static members of
            /// IRStructOrUnionAlignmentKind.
            /// </summary>
            [global::System.Serializable, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerTypeProxy(typeof(NaturalDebugView))]
            internal class _Natural : IRStructOrUnionAlignmentKind
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                internal _Natural() {}
            }
            /// <summary>
            /// The alignment case that carries an explicit integer alignment. Equality compares
            /// this integer, and the constructor accepts any int, including zero or a negative
            /// value, without checks.
            /// </summary>
            [global::System.Serializable]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(SpecifiedDebugView))]
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class Specified : IRStructOrUnionAlignmentKind
            {
                /// <summary>
                /// The alignment value. It is readonly, so it cannot change after construction,
                /// which keeps equality stable for the instance's lifetime. It is hidden in the
                /// debugger because the debug view shows it through Item.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly int item;
                [global::System.Diagnostics.DebuggerNonUserCode]
                internal Specified(int item) : base()
                {
                    this.item = item;
                }
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public int Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return item;
                    }
                }
            }
            /// <summary>
            /// The packed alignment case, which has no payload. All packed instances compare equal
            /// because the equality methods check only the tag for this case.
            /// </summary>
            [global::System.Serializable]
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerTypeProxy(typeof(PackedDebugView))]
            internal class _Packed : IRStructOrUnionAlignmentKind
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                internal _Packed() {}
            }
            /// <summary>
            /// Debugger proxy for the natural case. It only holds the target and hides it, so the
            /// case shows no fields when inspected.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class NaturalDebugView
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal IRStructOrUnionAlignmentKind._Natural Target;
                [global::System.Diagnostics.DebuggerNonUserCode]
                public NaturalDebugView(IRStructOrUnionAlignmentKind._Natural target)
                {
                    this.Target = target;
                }
            }
            /// <summary>
            /// Debugger proxy for the specified case. It hides the raw target and surfaces only the
            /// alignment integer.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class SpecifiedDebugView
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal IRStructOrUnionAlignmentKind.Specified Target;
                [global::System.Diagnostics.DebuggerNonUserCode]
                public SpecifiedDebugView(IRStructOrUnionAlignmentKind.Specified target)
                {
                    this.Target = target;
                }
                /// <summary>
                /// Reads the integer straight from the target's field, so the debugger shows the
                /// same value that equality compares.
                /// </summary>
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public int Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return this.Target.item;
                    }
                }
            }
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class PackedDebugView
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal IRStructOrUnionAlignmentKind._Packed Target;
                [global::System.Diagnostics.DebuggerNonUserCode]
                public PackedDebugView(IRStructOrUnionAlignmentKind._Packed target)
                {
                    this.Target = target;
                }
            }
        }
    
        /// <summary>
        /// Record of precomputed layout data: one offset per field plus the total size. Equality,
        /// hashing and ordering all look at the offset array's contents and the size, not at array
        /// identity.
        /// </summary>
        [global::System.Serializable, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class IRStructOrUnionLayoutHint : global::System.IEquatable<IRStructOrUnionLayoutHint>, global::System.Collections.IStructuralEquatable, global::System.IComparable<IRStructOrUnionLayoutHint>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Kept as the caller's array with no copy. Changing its elements later changes this
            /// hint's equality, hash and ordering.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal int[] fieldOffsets2;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal int structSize2;
            /// <summary>
            /// Stores both values as given. Nothing checks that the offsets are sorted, fit within
            /// structSize, or that the array is non-null.
            /// </summary>
            public IRStructOrUnionLayoutHint(int[] fieldOffsets, int structSize)
            {
                this.fieldOffsets2 = fieldOffsets;
                this.structSize2 = structSize;
            }
            /// <summary>
            /// Returns the stored array itself, so a caller that writes to it changes this record.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public int[] FieldOffsets
            {
                get
                {
                    return this.fieldOffsets2;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public int StructSize
            {
                get
                {
                    return this.structSize2;
                }
            }
            /// <summary>
            /// Orders hints by their offset arrays first, using structural comparison, and uses
            /// structSize only as a tie-breaker. For example, with equal offsets {0, 4} and sizes 8
            /// and 12, the result is -1. A null obj sorts before any instance, so this returns 1.
            /// </summary>
            public int CompareTo(IRStructOrUnionLayoutHint obj)
            {
                int result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        // Compares the arrays element by element through the generic comparer
                        // rather than by reference. Any nonzero result decides the order right
                        // away.
                        int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<int[]>(LanguagePrimitives.GenericComparer, fieldOffsets2, obj.fieldOffsets2);
                        if (num < 0)
                        {
                            return num;
                        }
                        if (num > 0)
                        {
                            return num;
                        }
                        // Reached only when the offset arrays compare equal. Sizes are compared
                        // with < and > rather than by subtraction, so extreme int values cannot
                        // overflow the result.
                        int num2 = structSize2;
                        int num3 = obj.structSize2;
                        if (num2 < num3)
                        {
                            return -1;
                        }
                        if (num2 > num3)
                        {
                            return 1;
                        }
                        result = 0;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else
                {
                    result = (obj == null ? 0 : -1);
                }
                return result;
            }
            /// <summary>
            /// The cast throws InvalidCastException when obj is a non-null object of another type.
            /// A null obj casts to null and yields 1 from the typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((IRStructOrUnionLayoutHint)obj);
            }
            /// <summary>
            /// Same ordering as the typed CompareTo, but the supplied comparer is used for the
            /// offset arrays. The sizes are still compared as plain ints.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                IRStructOrUnionLayoutHint that = (IRStructOrUnionLayoutHint)obj;
                int result;
                if (this != null)
                {
                    if ((IRStructOrUnionLayoutHint)obj != null)
                    {
                        // Passes comp through so that an outer structural comparison controls how
                        // the offset arrays compare.
                        int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<int[]>(comp, fieldOffsets2, that.fieldOffsets2);
                        if (num < 0)
                        {
                            return num;
                        }
                        if (num > 0)
                        {
                            return num;
                        }
                        int num2 = structSize2;
                        int num3 = that.structSize2;
                        if (num2 < num3)
                        {
                            return -1;
                        }
                        if (num2 > num3)
                        {
                            return 1;
                        }
                        result = 0;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else
                {
                    result = ((IRStructOrUnionLayoutHint)obj == null ? 0 : -1);
                }
                return result;
            }
            /// <summary>
            /// Mixes structSize into an accumulator first and then the offset array's structural
            /// hash. Two hints that are equal under Equals therefore hash alike, because both
            /// depend only on array contents and size.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                int num = 0;
                // Each step computes num = C + (value + (num << 6) + (num >> 2)) with C =
                // -1640531527, and wraps on overflow because the arithmetic is unchecked. Starting
                // from num = 0 with structSize 8, this gives -1640531527 + 8 = -1640531519.
                num = -1640531527 + (structSize2 + ((num << 6) + (num >> 2)));
                // Folds the comparer's hash of the offset array into the running value. A
                // different offset order therefore gives a different hash.
                return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<int[]>(comp, fieldOffsets2) + ((num << 6) + (num >> 2)));
            }
            /// <summary>
            /// Uses the F# generic equality comparer, so the default hash matches the typed Equals.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Equal only when the offset arrays match element by element under comp and the sizes
            /// are equal. Any non-hint obj gives false.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                bool result;
                if (this != null)
                {
                    IRStructOrUnionLayoutHint value2 = obj as IRStructOrUnionLayoutHint;
                    if (value2 != null)
                    {
                        // Arrays are compared by content, so two separately allocated arrays
                        // holding {0, 4, 8} count as equal.
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<int[]>(comp, this.fieldOffsets2, value2.fieldOffsets2))
                        {
                            return this.structSize2 == value2.structSize2;
                        }
                        result = false;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = obj == null;
                }
                return result;
            }
            /// <summary>
            /// Typed equality that compares offsets first and then sizes, giving the same result as
            /// the comparer overload when the default generic comparer is used.
            /// </summary>
            public bool Equals(IRStructOrUnionLayoutHint obj)
            {
                bool result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        // Element-wise equality of the two offset arrays. Reference identity is
                        // not required.
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<int[]>(this.fieldOffsets2, obj.fieldOffsets2))
                        {
                            return this.structSize2 == obj.structSize2;
                        }
                        result = false;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = obj == null;
                }
                return result;
            }
            /// <summary>
            /// Forwards to the typed Equals. A null or foreign obj gives false.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                IRStructOrUnionLayoutHint value = obj as IRStructOrUnionLayoutHint;
                if (value != null)
                {
                    return this.Equals(value);
                }
                return false;
            }
        }
    
        [global::System.Serializable, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class IRStructOrUnionBuildingParam : global::System.IEquatable<IRStructOrUnionBuildingParam>, global::System.Collections.IStructuralEquatable
        {
            /// <summary>
            /// One (name, type) pair per field, in order. The array passed to the constructor is
            /// kept and returned from Fields without copying.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::System.Tuple<global::System.String, IRType>[] FieldSpecs;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal IRStructOrUnionAlignmentKind AlignmentKind2;
            /// <summary>
            /// None means no layout hint was given. Some holds precomputed offsets and a size.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal FSharpOption<IRStructOrUnionLayoutHint> LayoutHint2;
            /// <summary>
            /// Stores the three values unchanged. The Create overloads below are the paths that
            /// fill in a default alignment kind.
            /// </summary>
            public IRStructOrUnionBuildingParam(global::System.Tuple<global::System.String, IRType>[] fields, IRStructOrUnionAlignmentKind alignmentKind, FSharpOption<IRStructOrUnionLayoutHint> layoutHint)
            {
                this.FieldSpecs = fields;
                this.AlignmentKind2 = alignmentKind;
                this.LayoutHint2 = layoutHint;
            }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public global::System.Tuple<global::System.String, IRType>[] Fields
            {
                get
                {
                    return this.FieldSpecs;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public IRStructOrUnionAlignmentKind AlignmentKind
            {
                get
                {
                    return this.AlignmentKind2;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            public FSharpOption<IRStructOrUnionLayoutHint> LayoutHint
            {
                get
                {
                    return this.LayoutHint2;
                }
            }
            /// <summary>
            /// Hashes the layout hint, then the alignment kind, then the field array, using the
            /// same mixing step as IRStructOrUnionLayoutHint. This method calls AlignmentKind2
            /// directly, so it needs a non-null alignment kind, which the Create overloads always
            /// supply.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                int num = 0;
                // The option's hash comes from the generic comparer, so None and Some of an equal
                // hint each hash consistently.
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<IRStructOrUnionLayoutHint>>(comp, LayoutHint2) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (AlignmentKind2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                // The field array goes in last, so reordering the fields changes the final hash
                // even when the kind and hint are the same.
                return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Tuple<string, IRType>[]>(comp, FieldSpecs) + ((num << 6) + (num >> 2)));
            }
            /// <summary>
            /// Uses the generic equality comparer so that the default hash agrees with
            /// comparer-based equality.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Checks the fields, then the alignment kind, then the layout hint, and stops at the
            /// first mismatch. A non-parameter obj returns false.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                bool result;
                if (this != null)
                {
                    IRStructOrUnionBuildingParam value2 = obj as IRStructOrUnionBuildingParam;
                    if (value2 != null)
                    {
                        // Compares the field arrays element by element. Each tuple compares its
                        // string name and its IRType through comp.
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Tuple<string, IRType>[]>(comp, FieldSpecs, value2.FieldSpecs))
                        {
                            IRStructOrUnionAlignmentKind kind1 = AlignmentKind2;
                            IRStructOrUnionAlignmentKind kind2 = value2.AlignmentKind2;
                            // Uses the alignment kind's comparer-aware Equals, which matches by
                            // case tag and, for specified, by the integer.
                            if (kind1.Equals(kind2, comp))
                            {
                                // Two None values are equal. Some values are equal when their
                                // hints match on offsets and size.
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<IRStructOrUnionLayoutHint>>(comp, LayoutHint2, value2.LayoutHint2);
                            }
                            result = false;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = obj == null;
                }
                return result;
            }
            /// <summary>
            /// Builds a parameter from ready-made name/type pairs. DefaultArg returns the given
            /// kind when alignmentKind is Some and the natural kind when it is None.
            /// </summary>
            public static IRStructOrUnionBuildingParam Create(global::System.Tuple<global::System.String, IRType>[] fields, [global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IRStructOrUnionAlignmentKind> alignmentKind, [global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IRStructOrUnionLayoutHint> layoutHint)
            {
                IRStructOrUnionAlignmentKind item = global::Microsoft.FSharp.Core.Operators.DefaultArg<IRStructOrUnionAlignmentKind>(alignmentKind, IRStructOrUnionAlignmentKind.Natural);
                return new IRStructOrUnionBuildingParam(fields, item, layoutHint);
            }
            /// <summary>
            /// Builds the field list from a function. The function is called once with default(T),
            /// which is null for a reference type and zero for a value type. It must return
            /// (expression, type) pairs, and those are turned into name/type pairs in order.
            /// </summary>
            public static IRStructOrUnionBuildingParam Create<T>(global::Microsoft.FSharp.Core.FSharpFunc<T, global::System.Tuple<FSharpExpr, IRType>[]> fields, [global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IRStructOrUnionAlignmentKind> alignmentKind, [global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IRStructOrUnionLayoutHint> layoutHint)
            {
                IRStructOrUnionAlignmentKind item = global::Microsoft.FSharp.Core.Operators.DefaultArg<IRStructOrUnionAlignmentKind>(alignmentKind, IRStructOrUnionAlignmentKind.Natural);
                FSharpFunc<T, Tuple<FSharpExpr, IRType>[]> f = fields;
                // The function receives default(T) as its argument, so it must not depend on a
                // real T instance.
                Tuple<FSharpExpr, IRType>[] pairs = f.Invoke(default(T));
                // A null result array is rejected with ArgumentNullException named src, before any
                // conversion. An empty array yields a parameter with no fields.
                if (pairs == null)
                {
                    throw new global::System.ArgumentNullException("src");
                }
                // The output array has the same length as the input array. Index i of the result
                // comes from index i of the pairs, so field order is kept.
                int count = pairs.Length;
                Tuple<string, IRType>[] dst = new Tuple<string, IRType>[count];
                for (int i = 0; i < count; i = i + 1)
                {
                    Tuple<FSharpExpr, IRType> tuple = pairs[i];
                    // ExtractFieldNameAndType turns each expression and its IRType into the stored
                    // (string, IRType) tuple.
                    dst[i] = Constructs.ExtractFieldNameAndType(tuple.Item1, tuple.Item2);
                }
                return new IRStructOrUnionBuildingParam(dst, item, layoutHint);
            }
            /// <summary>
            /// Builds a parameter from bare types. Each type is paired with a name produced from
            /// its index, so callers do not have to name fields themselves.
            /// </summary>
            public static IRStructOrUnionBuildingParam Create(IRType[] fields, [global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IRStructOrUnionAlignmentKind> alignmentKind, [global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IRStructOrUnionLayoutHint> layoutHint)
            {
                IRStructOrUnionAlignmentKind item = global::Microsoft.FSharp.Core.Operators.DefaultArg<IRStructOrUnionAlignmentKind>(alignmentKind, IRStructOrUnionAlignmentKind.Natural);
                // MapIndexed calls FormatIndexedNameTypePair with each index and type in order,
                // and produces an array of the same length.
                return new IRStructOrUnionBuildingParam(global::Microsoft.FSharp.Collections.ArrayModule.MapIndexed<IRType, global::System.Tuple<global::System.String, IRType>>(new FormatIndexedNameTypePair(), fields), item, layoutHint);
            }
        }    
    }
}
