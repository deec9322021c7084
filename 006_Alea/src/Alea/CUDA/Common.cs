/*
 * Provides shared helpers for code that reports compile errors: it classifies a const/volatile
 * qualifier pair into a three-way choice, orders source locations, pulls string and int constants
 * out of F# quotation Value nodes, and throws a CompileErrorException from any expression
 * position. The CompileError union gets tag-driven hashing and structural equality, where each
 * case combines its reflection member or expression with its text. Two small reusable types sit
 * beside these helpers: an attribute that carries a struct alignment, and a disposable base whose
 * Dispose routes through a virtual Dispose(bool). Array2DStorageOrder is a two-case union whose
 * cases are singletons, and its equality, hashing and ordering all work from its integer tag.
 */
using System;

namespace Alea.CUDA
{
    [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module),
     Microsoft.FSharp.Core.AutoOpenAttribute]
    public static partial class Common
    {
        /// <summary>
        /// Maps the two qualifier flags to a three-way choice: const only gives Choice1Of3, neither
        /// flag gives Choice2Of3, and volatile only gives Choice3Of3. When both flags are set, the
        /// method formats a message instead of picking a case directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static Microsoft.FSharp.Core.FSharpChoice<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> ClassifyQualifier(Alea.CUDA.Common.TypeQualifier qualifier)
        {
            bool a = qualifier.isConst;
            bool b = qualifier.isVolatile;
            if (a)
            {
                if (b)
                {
                    // Both const and volatile are set: a format read from the string table is
                    // applied to the qualifier, the resulting text goes to a
                    // FailingChoiceFunction, and whatever that returns becomes the method's
                    // result.
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.TypeQualifier, global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>>>(new global::Alea.CUDA.Common.FailingChoiceFunction(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.TypeQualifier, global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>, global::Alea.CUDA.Common.TypeQualifier>(global::Resources2.StringTable.GetString2(12610))).Invoke(qualifier);
                }
                return global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>.NewChoice1Of3(null);
            }
            // This is reached only when const is false, so volatile alone selects the third case;
            // with both flags false the method falls through to Choice2Of3 below.
            if (b)
            {
                return global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>.NewChoice3Of3(null);
            }
            return global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>.NewChoice2Of3(null);
        }

        /// <summary>
        /// Orders two source locations lexicographically by begin line, then begin column, then end
        /// line, then end column, and returns the first non-zero comparison. Example: begin (4,10)
        /// against begin (4,2) ties on line, then stops at the column step with a positive result;
        /// locations equal in all four fields give 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareSourceLocations(Alea.CUDA.Common.QuotationSourceLocation @this, Alea.CUDA.Common.QuotationSourceLocation obj, Microsoft.FSharp.Core.Unit unitVar)
        {
            int result = @this.beginLineNumber.CompareTo(obj.beginLineNumber);
            if (result != 0)
            {
                return result;
            }
            result = @this.beginColumnNumber.CompareTo(obj.beginColumnNumber);
            if (result != 0)
            {
                return result;
            }
            result = @this.endLineNumber.CompareTo(obj.endLineNumber);
            if (result != 0)
            {
                return result;
            }
            return @this.endColumnNumber.CompareTo(obj.endColumnNumber);
        }

        /// <summary>
        /// Applies the same four-field order as CompareSourceLocations, so both methods give the
        /// same sign for the same pair. For example, locations that differ only in end column, 7
        /// against 9, reach the last step and yield a negative result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareSourceLocationsFast(Alea.CUDA.Common.QuotationSourceLocation @this, Alea.CUDA.Common.QuotationSourceLocation objTemp, Microsoft.FSharp.Core.Unit unitVar)
        {
            int result = @this.beginLineNumber.CompareTo(objTemp.beginLineNumber);
            if (result != 0)
            {
                return result;
            }
            result = @this.beginColumnNumber.CompareTo(objTemp.beginColumnNumber);
            if (result != 0)
            {
                return result;
            }
            result = @this.endLineNumber.CompareTo(objTemp.endLineNumber);
            if (result != 0)
            {
                return result;
            }
            return @this.endColumnNumber.CompareTo(objTemp.endColumnNumber);
        }

        /// <summary>
        /// Returns Some text when the expression is a quotation Value node whose boxed value is a
        /// string. Any other node, a non-string value, or a Value holding a null string gives None,
        /// which is represented as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static global::Microsoft.FSharp.Core.FSharpOption<string> ValueAsString(global::Microsoft.FSharp.Quotations.FSharpExpr _arg1)
        {
            // ValuePattern yields Some (value, type) only for Value nodes, so any other expression
            // shape skips straight to the None return.
            Microsoft.FSharp.Core.FSharpOption<System.Tuple<object, System.Type>> a = Microsoft.FSharp.Quotations.PatternsModule.ValuePattern(_arg1);
            if (a != null)
            {
                // The as-cast yields null both for a non-string value and for a null string, so
                // those two cases share the None path below.
                string b = a.Value.Item1 as string;
                if (b != null)
                {
                    string c = b;
                    return global::Microsoft.FSharp.Core.FSharpOption<string>.Some(c);
                }
            }
            return null;
        }

        /// <summary>
        /// The int held by a quotation Value node; None for anything else.
        /// </summary>
        internal static global::Microsoft.FSharp.Core.FSharpOption<int> IntConstant(global::Microsoft.FSharp.Quotations.FSharpExpr expr)
        {
            Microsoft.FSharp.Core.FSharpOption<System.Tuple<object, System.Type>> a = Microsoft.FSharp.Quotations.PatternsModule.ValuePattern(expr);
            // The is-int test matches only a boxed Int32. A Value node holding a long, short or
            // byte, even a small one such as 5L, returns None instead of being converted.
            if (a != null && a.Value.Item1 is int)
            {
                return global::Microsoft.FSharp.Core.FSharpOption<int>.Some((int)a.Value.Item1);
            }
            return null;
        }

        /// <summary>
        /// Stops the compilation with error; T only lets it stand where a value is expected.
        /// </summary>
        public static T compilefailwith<T>(Alea.CUDA.Common.CompileError error)
        {
            // Nothing after a call to this method runs; the CompileError travels inside the
            // exception to whichever handler catches it.
            throw new Alea.CUDA.Common.CompileErrorException(error);
        }

        /// <summary>
        /// Hashes a CompileError by seeding with its case tag and then mixing in each field, where
        /// each step computes the constant + (fieldHash + (a &lt;&lt; 6) + (a &gt;&gt; 2)). For
        /// two-field cases the string is mixed in before the reflection member. Worked example: an
        /// InvalidFunctionExpression with a null string starts at a = 5, mixes 0 + 320 + 1 = 321,
        /// and gives -1640531527 + 321 = -1640531206.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCompileErrorHash(System.Collections.IEqualityComparer comp, Alea.CUDA.Common.CompileError @this, Microsoft.FSharp.Core.Unit unitVar)
        {
            int a;
            string d;
            // Tags 1 to 4 carry a reflection member (item1) and a string (item2), tag 5 carries
            // only a string, tag 6 an exception, and tag 0 a quotation expression.
            switch (@this.Tag)
            {
                case 1:
                    Common.CompileError.UnsupportedCall c = (Common.CompileError.UnsupportedCall) @this;
                    a = 1;
                    d = c.item2;
                    // A null string contributes 0 rather than throwing. The sums wrap on overflow
                    // under C#'s default unchecked arithmetic, so large intermediate values do not
                    // raise an exception.
                    a = -1640531527 + ((d != null ? d.GetHashCode() : 0) + ((a << 6) + (a >> 2)));
                    // The reflection member is hashed through the supplied comparer, so that
                    // comparer decides how the member hashes. Swapping this line with the string
                    // step would change every hash of this case.
                    a = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.MethodInfo>(comp, c.item1) + ((a << 6) + (a >> 2)));
                    return a;
                case 2:
                    Common.CompileError.UnsupportedNewObject e = (Common.CompileError.UnsupportedNewObject) @this;
                    a = 2;
                    d = e.item2;
                    a = -1640531527 + ((d != null ? d.GetHashCode() : 0) + ((a << 6) + (a >> 2)));
                    a = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.ConstructorInfo>(comp, e.item1) + ((a << 6) + (a >> 2)));
                    return a;
                case 3:
                    Common.CompileError.UnsupportedPropertyGet f = (Common.CompileError.UnsupportedPropertyGet) @this;
                    a = 3;
                    d = f.item2;
                    a = -1640531527 + ((d != null ? d.GetHashCode() : 0) + ((a << 6) + (a >> 2)));
                    a = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.PropertyInfo>(comp, f.item1) + ((a << 6) + (a >> 2)));
                    return a;
                case 4:
                    Common.CompileError.UnsupportedPropertySet g = (Common.CompileError.UnsupportedPropertySet) @this;
                    a = 4;
                    d = g.item2;
                    a = -1640531527 + ((d != null ? d.GetHashCode() : 0) + ((a << 6) + (a >> 2)));
                    a = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.PropertyInfo>(comp, g.item1) + ((a << 6) + (a >> 2)));
                    return a;
                case 5:
                    Common.CompileError.InvalidFunctionExpression h = (Common.CompileError.InvalidFunctionExpression) @this;
                    a = 5;
                    d = h.item;
                    a = -1640531527 + ((d != null ? d.GetHashCode() : 0) + ((a << 6) + (a >> 2)));
                    return a;
                case 6:
                    Common.CompileError.Exception i = (Common.CompileError.Exception) @this;
                    a = 6;
                    a = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Exception>(comp, i.item) + ((a << 6) + (a >> 2)));
                    return a;
                // Tag 0 shares its branch with any unrecognised tag; the cast then succeeds only
                // for an UnsupportedExpression and otherwise throws InvalidCastException.
                case 0:
                default:
                    Common.CompileError.UnsupportedExpression b = (Common.CompileError.UnsupportedExpression) @this;
                    a = 0;
                    a = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Quotations.FSharpExpr>(comp, b.item) + ((a << 6) + (a >> 2)));
                    return a;
            }
        }

        /// <summary>
        /// Provides structural equality for CompileError, using the given comparer for non-string
        /// fields and ordinal string.Equals for text, where two null strings count as equal. The
        /// switch reads only this value's tag and casts the other value to the same case, so the
        /// caller must already know both tags match; a mismatched pair throws InvalidCastException
        /// at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CompileErrorEquals(Alea.CUDA.Common.CompileError @this, Alea.CUDA.Common.CompileError that, System.Collections.IEqualityComparer comp, Microsoft.FSharp.Core.Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 1:
                    Common.CompileError.UnsupportedCall c = (Common.CompileError.UnsupportedCall) @this;
                    Common.CompileError.UnsupportedCall d = (Common.CompileError.UnsupportedCall) that;
                    // The reflection member is compared first and the string only when the members
                    // match, so a differing member short-circuits to false.
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Reflection.MethodInfo>(comp, c.item1, d.item1))
                    {
                        return string.Equals(c.item2, d.item2);
                    }
                    return false;
                case 2:
                    Common.CompileError.UnsupportedNewObject e = (Common.CompileError.UnsupportedNewObject) @this;
                    Common.CompileError.UnsupportedNewObject f = (Common.CompileError.UnsupportedNewObject) that;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Reflection.ConstructorInfo>(comp, e.item1, f.item1))
                    {
                        return string.Equals(e.item2, f.item2);
                    }
                    return false;
                case 3:
                    Common.CompileError.UnsupportedPropertyGet g = (Common.CompileError.UnsupportedPropertyGet) @this;
                    Common.CompileError.UnsupportedPropertyGet h = (Common.CompileError.UnsupportedPropertyGet) that;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Reflection.PropertyInfo>(comp, g.item1, h.item1))
                    {
                        return string.Equals(g.item2, h.item2);
                    }
                    return false;
                case 4:
                    Common.CompileError.UnsupportedPropertySet i = (Common.CompileError.UnsupportedPropertySet) @this;
                    Common.CompileError.UnsupportedPropertySet j = (Common.CompileError.UnsupportedPropertySet) that;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Reflection.PropertyInfo>(comp, i.item1, j.item1))
                    {
                        return string.Equals(i.item2, j.item2);
                    }
                    return false;
                case 5:
                    Common.CompileError.InvalidFunctionExpression k = (Common.CompileError.InvalidFunctionExpression) @this;
                    Common.CompileError.InvalidFunctionExpression l = (Common.CompileError.InvalidFunctionExpression) that;
                    // InvalidFunctionExpression holds text only, so equality here is a plain
                    // ordinal string comparison.
                    return string.Equals(k.item, l.item);
                case 6:
                    Common.CompileError.Exception m = (Common.CompileError.Exception) @this;
                    Common.CompileError.Exception n = (Common.CompileError.Exception) that;
                    return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Exception>(comp, m.item, n.item);
                case 0:
                default:
                    Common.CompileError.UnsupportedExpression a = (Common.CompileError.UnsupportedExpression) @this;
                    Common.CompileError.UnsupportedExpression b = (Common.CompileError.UnsupportedExpression) that;
                    return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Quotations.FSharpExpr>(comp, a.item, b.item);
            }
        }

        /// <summary>
        /// Follows the same case-by-case shape as CompileErrorEquals, with the same precondition
        /// that both values share a tag. The difference is that non-string fields go through F#'s
        /// equivalence-relation generic equality instead of a comparer supplied by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CompileErrorEqualsDefault(Alea.CUDA.Common.CompileError @this, Alea.CUDA.Common.CompileError obj, Microsoft.FSharp.Core.Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 1:
                    Common.CompileError.UnsupportedCall c = (Common.CompileError.UnsupportedCall) @this;
                    Common.CompileError.UnsupportedCall d = (Common.CompileError.UnsupportedCall) obj;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Reflection.MethodInfo>(c.item1, d.item1))
                    {
                        return string.Equals(c.item2, d.item2);
                    }
                    return false;
                case 2:
                    Common.CompileError.UnsupportedNewObject e = (Common.CompileError.UnsupportedNewObject) @this;
                    Common.CompileError.UnsupportedNewObject f = (Common.CompileError.UnsupportedNewObject) obj;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Reflection.ConstructorInfo>(e.item1, f.item1))
                    {
                        return string.Equals(e.item2, f.item2);
                    }
                    return false;
                case 3:
                    Common.CompileError.UnsupportedPropertyGet g = (Common.CompileError.UnsupportedPropertyGet) @this;
                    Common.CompileError.UnsupportedPropertyGet h = (Common.CompileError.UnsupportedPropertyGet) obj;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Reflection.PropertyInfo>(g.item1, h.item1))
                    {
                        return string.Equals(g.item2, h.item2);
                    }
                    return false;
                case 4:
                    Common.CompileError.UnsupportedPropertySet i = (Common.CompileError.UnsupportedPropertySet) @this;
                    Common.CompileError.UnsupportedPropertySet j = (Common.CompileError.UnsupportedPropertySet) obj;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Reflection.PropertyInfo>(i.item1, j.item1))
                    {
                        return string.Equals(i.item2, j.item2);
                    }
                    return false;
                case 5:
                    Common.CompileError.InvalidFunctionExpression k = (Common.CompileError.InvalidFunctionExpression) @this;
                    Common.CompileError.InvalidFunctionExpression l = (Common.CompileError.InvalidFunctionExpression) obj;
                    return string.Equals(k.item, l.item);
                case 6:
                    Common.CompileError.Exception m = (Common.CompileError.Exception) @this;
                    Common.CompileError.Exception n = (Common.CompileError.Exception) obj;
                    return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Exception>(m.item, n.item);
                case 0:
                default:
                    Common.CompileError.UnsupportedExpression a = (Common.CompileError.UnsupportedExpression) @this;
                    Common.CompileError.UnsupportedExpression b = (Common.CompileError.UnsupportedExpression) obj;
                    return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Quotations.FSharpExpr>(a.item, b.item);
            }
        }

        /// <summary>
        /// Walks the dictionary with Seq.iter and hands each key/value pair, in the dictionary's
        /// enumeration order, to one EntryPrinter built once with i. An empty dictionary performs
        /// no calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ForEachEntry<T>(int i, System.Collections.Generic.Dictionary<string, T> dict)
        {
            Microsoft.FSharp.Collections.SeqModule.Iterate<System.Collections.Generic.KeyValuePair<string, T>>(new Alea.CUDA.Common.EntryPrinter<T>(i), dict);
        }

        /// <summary>
        /// Marks a struct with an alignment value; AttributeUsage limits it to structs and to one
        /// instance per struct.
        /// </summary>
        [System.Serializable, 
         Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType),
         System.AttributeUsageAttribute(System.AttributeTargets.Struct, AllowMultiple = false)]
        public class AlignAttribute : System.Attribute
        {
            /// <summary>
            /// Stored as given with no range check, so any int, including zero or a negative
            /// number, comes back unchanged from Alignment.
            /// </summary>
            internal int alignment;

            public AlignAttribute(int alignment)
            {
                this.alignment = alignment;
            }

            public int Alignment {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return alignment;
                }
            }
        }

        /// <summary>
        /// A disposable base whose cleanup lives in the virtual Dispose(bool). The base version
        /// does nothing, so subclasses override it to release what they hold.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType), 
         System.Serializable]
        public class DisposableObject : System.IDisposable
        {
            /// <summary>
            /// Both the public Dispose and the interface Dispose call this with true, and repeat
            /// calls reach it again each time, so an override must tolerate running more than once.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual void Dispose(bool disposing)
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                // SuppressFinalize follows the cleanup, so it runs only after Dispose(true)
                // returns; if the override throws, the suppression is skipped.
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Reached when the object is disposed through an IDisposable reference, such as a
            /// using block. It repeats the public method's two steps in the same order.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void System.IDisposable.Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        [System.Serializable, 
         System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto), 
         Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType), 
         System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class Array2DStorageOrder : System.Collections.IStructuralEquatable, System.IEquatable<Alea.CUDA.Common.Array2DStorageOrder>, System.IComparable<Alea.CUDA.Common.Array2DStorageOrder>, System.Collections.IStructuralComparable, System.IComparable
        {
            /// <summary>
            /// Holds the case number, 0 for RawMajor and 1 for ColMajor; equality, hashing and
            /// ordering are all computed from it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Holds the shared RawMajor instance, built once in the static constructor; the
            /// RawMajor property returns it rather than allocating.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly Alea.CUDA.Common.Array2DStorageOrder _unique_RawMajor;

            /// <summary>
            /// Holds the shared ColMajor instance, built once in the static constructor; the
            /// ColMajor property returns it rather than allocating.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly Alea.CUDA.Common.Array2DStorageOrder _unique_ColMajor;

            /// <summary>
            /// Creates the two case instances with tags 0 and 1 before any member of the type is
            /// used.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static Array2DStorageOrder()
            {
                Common.Array2DStorageOrder._unique_RawMajor = new global::Alea.CUDA.Common.Array2DStorageOrder(0);
                Common.Array2DStorageOrder._unique_ColMajor = new global::Alea.CUDA.Common.Array2DStorageOrder(1);
            }

            /// <summary>
            /// This constructor is internal, so callers obtain case values from the RawMajor and
            /// ColMajor properties. A tag other than 0 or 1 passed here would match neither
            /// IsRawMajor nor IsColMajor.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode, 
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Array2DStorageOrder(int _tag)
            {
                this._tag = _tag;
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never), 
             System.Diagnostics.DebuggerNonUserCode]
            public static Alea.CUDA.Common.Array2DStorageOrder RawMajor {
                [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0), 
                 System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return _unique_RawMajor;
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never), 
             System.Diagnostics.DebuggerNonUserCode]
            public bool IsRawMajor {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Diagnostics.DebuggerNonUserCode]
                get {
                    return Tag == 0;
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never), 
             System.Diagnostics.DebuggerNonUserCode]
            public static Alea.CUDA.Common.Array2DStorageOrder ColMajor {
                [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1), 
                 System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return _unique_ColMajor;
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never), 
             System.Diagnostics.DebuggerNonUserCode]
            public bool IsColMajor {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Diagnostics.DebuggerNonUserCode]
                get {
                    return Tag == 1;
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never), 
             System.Diagnostics.DebuggerNonUserCode]
            public int Tag {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Diagnostics.DebuggerNonUserCode]
                get {
                    return _tag;
                }
            }

            /// <summary>
            /// Produces the debugger display text by applying a format string from the string table
            /// to this value.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.Array2DStorageOrder, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.Array2DStorageOrder, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(273678))).Invoke(this);
            }

            /// <summary>
            /// Orders values by tag difference, so RawMajor (0) sorts before ColMajor (1):
            /// RawMajor.CompareTo(ColMajor) = 0 - 1 = -1. A null argument sorts before any value,
            /// so comparing against null gives 1.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(Alea.CUDA.Common.Array2DStorageOrder obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int a = _tag;
                        int b = obj._tag;
                        if (a == b)
                        {
                            return 0;
                        }
                        return a - b;
                    }
                    return 1;
                }
                else
                {
                    if (obj != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException for an object of another type, while a null
                // argument passes through and compares as 1.
                return this.CompareTo((Alea.CUDA.Common.Array2DStorageOrder) obj);
            }

            /// <summary>
            /// The comparer plays no part here. The result is the same tag difference as
            /// CompareTo(Array2DStorageOrder), and the same direct cast throws for an object of
            /// another type.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                Alea.CUDA.Common.Array2DStorageOrder a = (Alea.CUDA.Common.Array2DStorageOrder) obj;
                if (this != null)
                {
                    if (a != null)
                    {
                        int b = _tag;
                        int c = a._tag;
                        if (b == c)
                        {
                            return 0;
                        }
                        return b - c;
                    }
                    return 1;
                }
                else
                {
                    if (a != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// The hash is the tag itself, 0 for RawMajor and 1 for ColMajor, so values that Equals
            /// treats as equal always hash alike, whichever comparer is passed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int a = 0;
                    if (this.Tag == 0)
                    {
                        a = 0;
                        return a;
                    }
                    a = 1;
                    return a;
                }
                return 0;
            }

            /// <summary>
            /// This sealed override delegates to the comparer-taking overload with F#'s generic
            /// equality comparer, so it also returns 0 or 1.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Two values are equal exactly when their tags match; the comparer takes no part.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    // The as-cast turns null, or an object of another type, into null, so those
                    // inputs return false instead of throwing, unlike CompareTo(object).
                    Alea.CUDA.Common.Array2DStorageOrder a = obj as Alea.CUDA.Common.Array2DStorageOrder;
                    if (a != null)
                    {
                        int b = _tag;
                        int c = a._tag;
                        return b == c;
                    }
                    return false;
                }
                else
                {
                    return !(obj != null);
                }
            }
        }
    }
}
