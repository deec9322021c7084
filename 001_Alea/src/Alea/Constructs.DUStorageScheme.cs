/*
 * Holds the discriminated-union layout types for the IR: a diagnostic dump of an IRUnionType's
 * sizes, alignment and fields, and DUStorageScheme, a tagged hierarchy with one nested class per
 * storage shape. Each DUStorageScheme subclass passes a fixed integer tag to the base constructor.
 * The Is* properties, the IRDUType switch and Equals all dispatch on that tag rather than on
 * runtime type checks. Structural hashing and comparer-based equality are delegated to Constructs
 * helpers, while the plain Equals overloads compare the IRType fields of matching cases directly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Constructs
    {
        public partial class IRUnionType : IRType
        {
            /// <summary>
            /// Writes the union's layout to standard output: first the size, alignment, packing and
            /// data-field summary, then one indented line per field. It only reads instance state,
            /// so it can be called at any time for debugging without changing the layout.
            /// </summary>
            internal void PrintLayout()
            {
                // The curried printf function takes its three %d arguments one Invoke at a time,
                // in format order. For example, sizes 16, 12 and 4 print "unionSize: 16, dataSize:
                // 12, paddingSize: 4".
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> sizesLine = PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit, Tuple<int, int, int>>("unionSize: %d, dataSize: %d, paddingSize: %d"));
                sizesLine.Invoke(unionSize).Invoke(dataSize).Invoke(paddingSize);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>("unionAlignment: %d")).Invoke(unionAlignment);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>("unionNaturalAlignment: %d")).Invoke(unionNaturalAlignment);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<bool, Unit>, TextWriter, Unit, Unit, bool>("packed: %A")).Invoke(packed);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<IRType, Unit>, TextWriter, Unit, Unit, IRType>("dataFieldType: %A")).Invoke(dataFieldType);

                // The loop bound comes from fieldNames alone. The mapped types array must
                // therefore have at least as many entries, or types[i] throws
                // IndexOutOfRangeException.
                int count = fieldNames.Length;
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(Licensing.StringPool.ReadString(79047)));

                // Both arrays are converted to strings up front, so the loop only pairs entries at
                // the same index. The name and type printed on one line must describe the same
                // field.
                string[] names = new NameMapper().Invoke(null).Invoke(new FieldNameToString3()).Invoke(fieldNames);
                string[] types = new OptionalIRTypeFormatter().Invoke(null).Invoke(new IRTypeToStringFunc()).Invoke(fieldTypes);

                for (int i = 0; i < count; i++)
                {
                    // Each field gets a fresh two-argument printf closure, applied as name then
                    // type, producing a tab-indented "- name: type" line.
                    FSharpFunc<string, FSharpFunc<string, Unit>> fieldLine = PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<string, string>>("\t - %s: %s"));
                    fieldLine.Invoke(names[i]).Invoke(types[i]);
                }
            }
        }

        /// storage layout of the discriminated union case
        [Serializable]
        [DebuggerDisplay("{FormatDisplay(),nq}")]
        public abstract partial class DUStorageScheme : IEquatable<DUStorageScheme>, IStructuralEquatable
        {
            /// <summary>
            /// The case discriminator is set once by each subclass constructor and never changes.
            /// Every case test and downcast in this class relies on it matching the concrete
            /// subclass.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// The constructor is internal, so only the nested case classes, which pass their own
            /// fixed tag, can create instances.
            /// </summary>
            internal DUStorageScheme(int tag)
            {
                _tag = tag;
            }

            /// <summary>The values of Tag, one per case.</summary>
            public static class Tags
            {
                /// <summary>
                /// These constants must match the literals passed to base(...) by the case
                /// constructors (0, 1, 2 and 3). A mismatch would make the Is* properties and the
                /// switch-based casts pick the wrong case.
                /// </summary>
                public const int WithoutPayload = 0;
                public const int WithPayload = 1;
                public const int SingleCaseWithoutFields = 2;
                public const int SingleCaseWithFields = 3;
            }

            /// <summary>
            /// The factory methods return the base type, so callers branch on Tag or the Is*
            /// properties instead of the concrete class.
            /// </summary>
            public static DUStorageScheme NewWithoutPayload(IRType _irDUType)
            {
                return new WithoutPayload(_irDUType);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsWithoutPayload
            {
                get { return Tag == Tags.WithoutPayload; }
            }

            public static DUStorageScheme NewWithPayload(IRType _irDUType, IRType _irTagType, IRType _irPayloadType)
            {
                return new WithPayload(_irDUType, _irTagType, _irPayloadType);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsWithPayload
            {
                get { return Tag == Tags.WithPayload; }
            }

            public static DUStorageScheme NewSingleCaseWithoutFields(IRType _irDUType)
            {
                return new SingleCaseWithoutFields(_irDUType);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsSingleCaseWithoutFields
            {
                get { return Tag == Tags.SingleCaseWithoutFields; }
            }

            public static DUStorageScheme NewSingleCaseWithFields(IRType _irDUType)
            {
                return new SingleCaseWithFields(_irDUType);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsSingleCaseWithFields
            {
                get { return Tag == Tags.SingleCaseWithFields; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                get { return _tag; }
            }

            /// <summary>
            /// Builds the debugger display string by applying a printf format from the string pool
            /// to this instance.
            /// </summary>
            internal object FormatDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<DUStorageScheme, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Structural hashing goes through Constructs.HashStorageScheme with the supplied
            /// comparer; null is passed as the helper's third argument.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return Constructs.HashStorageScheme(comp, this, null);
            }

            /// <summary>
            /// The sealed override fixes plain hashing to F#'s generic equality comparer, so
            /// subclasses cannot change how schemes hash.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Non-DUStorageScheme arguments, including null, give false before the comparer-based
            /// helper is consulted.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                DUStorageScheme other = obj as DUStorageScheme;
                if (other != null)
                {
                    return Constructs.StorageSchemeEquals(this, other, comp, null);
                }
                return false;
            }

            public IRType IRDUType
            {
                get
                {
                    // Every case has an _irDUType field, but each lives on its own subclass, so
                    // the property downcasts according to the tag.
                    switch (Tag)
                    {
                        case Tags.WithPayload:
                            return ((WithPayload)this)._irDUType;
                        case Tags.SingleCaseWithoutFields:
                            return ((SingleCaseWithoutFields)this)._irDUType;
                        case Tags.SingleCaseWithFields:
                            return ((SingleCaseWithFields)this)._irDUType;
                        // Tag 0 (WithoutPayload) is handled by the default branch. Any tag outside
                        // 1–3 is therefore cast to WithoutPayload.
                        default:
                            return ((WithoutPayload)this)._irDUType;
                    }
                }
            }

            public bool Equals(DUStorageScheme obj)
            {
                if (obj == null)
                {
                    return false;
                }
                // Comparing tags first guarantees that both objects are the same case, which makes
                // the paired downcasts below valid.
                if (_tag != obj._tag)
                {
                    return false;
                }
                switch (Tag)
                {
                    case Tags.WithPayload:
                    {
                        WithPayload self = (WithPayload)this;
                        WithPayload other = (WithPayload)obj;
                        // WithPayload is equal only when the union, tag and payload types all
                        // compare equal under F# ER generic equality. The && chain stops at the
                        // first difference.
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(self._irDUType, other._irDUType)
                            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(self._irTagType, other._irTagType)
                            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(self._irPayloadType, other._irPayloadType);
                    }
                    // The remaining cases carry only the union type, so two schemes of the same
                    // case are equal exactly when their _irDUType values are equal.
                    case Tags.SingleCaseWithoutFields:
                    {
                        SingleCaseWithoutFields self = (SingleCaseWithoutFields)this;
                        SingleCaseWithoutFields other = (SingleCaseWithoutFields)obj;
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(self._irDUType, other._irDUType);
                    }
                    case Tags.SingleCaseWithFields:
                    {
                        SingleCaseWithFields self = (SingleCaseWithFields)this;
                        SingleCaseWithFields other = (SingleCaseWithFields)obj;
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(self._irDUType, other._irDUType);
                    }
                    default:
                    {
                        WithoutPayload self = (WithoutPayload)this;
                        WithoutPayload other = (WithoutPayload)obj;
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(self._irDUType, other._irDUType);
                    }
                }
            }

            /// <summary>
            /// The object overload forwards to the typed Equals, so it uses the same field-by-field
            /// comparison rather than the comparer-based helper.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                DUStorageScheme other = obj as DUStorageScheme;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }

            [Serializable]
            [DebuggerTypeProxy(typeof(WithoutPayloadProxy))]
            [DebuggerDisplay("{FormatDisplay(),nq}")]
            public class WithoutPayload : DUStorageScheme
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType _irDUType;

                /// <summary>
                /// Passes tag 0, matching Tags.WithoutPayload.
                /// </summary>
                internal WithoutPayload(IRType irDUType) : base(0)
                {
                    _irDUType = irDUType;
                }

                /// <summary>
                /// The lower-case property exposes the same readonly field that IRDUType returns
                /// for this case.
                /// </summary>
                public IRType irDUType
                {
                    get { return _irDUType; }
                }
            }

            [Serializable]
            [DebuggerDisplay("{FormatDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(WithPayloadProxy))]
            public class WithPayload : DUStorageScheme
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType _irDUType;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType _irTagType;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType _irPayloadType;

                /// <summary>
                /// Passes tag 1, matching Tags.WithPayload. All three types are stored unchanged
                /// and take part in equality.
                /// </summary>
                internal WithPayload(IRType irDUType, IRType irTagType, IRType irPayloadType) : base(1)
                {
                    _irDUType = irDUType;
                    _irTagType = irTagType;
                    _irPayloadType = irPayloadType;
                }

                public IRType irDUType
                {
                    get { return _irDUType; }
                }

                public IRType irTagType
                {
                    get { return _irTagType; }
                }

                public IRType irPayloadType
                {
                    get { return _irPayloadType; }
                }
            }

            [Serializable]
            [DebuggerDisplay("{FormatDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(SingleCaseWithoutFieldsProxy))]
            public class SingleCaseWithoutFields : DUStorageScheme
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType _irDUType;

                /// <summary>
                /// Passes tag 2, matching Tags.SingleCaseWithoutFields.
                /// </summary>
                internal SingleCaseWithoutFields(IRType irDUType) : base(2)
                {
                    _irDUType = irDUType;
                }

                public IRType irDUType
                {
                    get { return _irDUType; }
                }
            }
        }
    }
}
