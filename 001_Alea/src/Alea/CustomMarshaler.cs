/*
 * Models a custom marshaler as a closed choice between two cases: one pairs a Type with an
 * ICustomToUnmanagedMarshaler, the other pairs a Type with an ICustomOfUnmanagedMarshaler. The
 * static New* factories build the cases. Callers tell the cases apart with the Is* properties,
 * with Tag, or with a type test. Equality and hashing are structural: two values match only when
 * they are the same case and both the Type and the marshaler compare equal. The nested debug-view
 * classes expose each case's fields in the debugger, while the raw fields themselves stay hidden
 * there.
 */
namespace Alea
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.FSharp.Core;
    using static Alea.Builders;
    using Licensing;

    /// <summary>
    /// Abstract base for the two nested cases; callers get instances only through the static
    /// factories, because the case constructors are internal.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [HostOnly]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public abstract class CustomMarshaler : IEquatable<CustomMarshaler>, IStructuralEquatable
    {
        /// <summary>
        /// The internal constructor keeps derivation inside this assembly, so outside code cannot
        /// add a third case that the type tests below would not expect.
        /// </summary>
        [DebuggerNonUserCode]
        internal CustomMarshaler(){}

        /// <summary>
        /// Create a new custom to-unmanaged marshaler for a specific type.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static CustomMarshaler NewCustomToUnmanagedMarshaler(Type item1, ICustomToUnmanagedMarshaler item2) { return new CustomMarshaler.CustomToUnmanagedMarshaler(item1, item2); }

        /// <summary>
        /// Gets whether this value is the CustomToUnmanagedMarshaler case
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode] public bool IsCustomToUnmanagedMarshaler { [DebuggerNonUserCode] get { return this is CustomMarshaler.CustomToUnmanagedMarshaler; } }

        /// <summary>
        /// Create a new custom of-unmanaged marshaler for a specific type.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static CustomMarshaler NewCustomOfUnmanagedMarshaler(Type item1, ICustomOfUnmanagedMarshaler item2) { return new CustomMarshaler.CustomOfUnmanagedMarshaler(item1, item2); }

        /// <summary>
        /// Gets whether this value is the CustomOfUnmanagedMarshaler case
        /// </summary>
        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)] public bool IsCustomOfUnmanagedMarshaler { [DebuggerNonUserCode] get { return this is CustomMarshaler.CustomOfUnmanagedMarshaler; } }

        /// <summary>
        /// Gets the index of the case of this value
        /// </summary>
        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                CustomMarshaler obj0 = this;
                // Only the runtime type decides the tag: an of-unmanaged instance gets one
                // embedded value, and any other instance gets the other. Equals computes the tags
                // the same way.
                return obj0 is CustomMarshaler.CustomOfUnmanagedMarshaler ? EmbeddedData.ReadInt32(12908) : EmbeddedData.ReadInt32(12912);
            }
        }

        /// <summary>
        /// Builds the debugger text by applying a printf-style format, read from the string pool,
        /// to this value.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay8() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CustomMarshaler, string>>(new PrintfFormat<FSharpFunc<CustomMarshaler, string>, Unit, string, string, string>(StringPool.ReadString(655))).Invoke(this); }

        /// <summary>
        /// Hashes by case, mixing the marshaler's hash first and then the Type's hash into a
        /// running value; the comparer is passed down to both field hashes.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            // A non-null receiver goes through the case-specific mixing; the else branch returns a
            // fixed embedded value.
            if (this != null)
            {
                int num = EmbeddedData.ReadInt32(12916);
                // Anything that is not the to-unmanaged case falls through to the cast below. An
                // instance of some other subclass would therefore throw InvalidCastException
                // there.
                if (this is CustomMarshaler.CustomToUnmanagedMarshaler)
                {
                    CustomMarshaler.CustomToUnmanagedMarshaler customToUnmanagedMarshaler = (CustomMarshaler.CustomToUnmanagedMarshaler)this;
                    num = EmbeddedData.ReadInt32(12920);
                    // Each mixing step computes seed = k + H(field) + (seed << a) + (seed >> b).
                    // For example, starting from seed s, the step for item2 gives h = k1 +
                    // H(item2) + (s << a) + (s >> b); the step for item1 then folds H(item1) into
                    // h in the same way. The right shift on int is arithmetic, and additions wrap
                    // in an unchecked context. Swapping the two steps changes hash values but not
                    // equality.
                    num = EmbeddedData.ReadInt32(12924) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<ICustomToUnmanagedMarshaler>(comp, customToUnmanagedMarshaler.item2) + ((num << EmbeddedData.ReadInt32(12928)) + (num >> EmbeddedData.ReadInt32(12932))));
                    num = EmbeddedData.ReadInt32(12936) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Type>(comp, customToUnmanagedMarshaler.item1) + ((num << EmbeddedData.ReadInt32(12940)) + (num >> EmbeddedData.ReadInt32(12944))));
                    return num;
                }
                // Only reached for the of-unmanaged case; it mirrors the branch above with its own
                // embedded seed and shift amounts.
                CustomMarshaler.CustomOfUnmanagedMarshaler customOfUnmanagedMarshaler = (CustomMarshaler.CustomOfUnmanagedMarshaler)this;
                num = EmbeddedData.ReadInt32(12948);
                num = EmbeddedData.ReadInt32(12952) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<ICustomOfUnmanagedMarshaler>(comp, customOfUnmanagedMarshaler.item2) + ((num << EmbeddedData.ReadInt32(12956)) + (num >> EmbeddedData.ReadInt32(12960))));
                num = EmbeddedData.ReadInt32(12964) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Type>(comp, customOfUnmanagedMarshaler.item1) + ((num << EmbeddedData.ReadInt32(12968)) + (num >> EmbeddedData.ReadInt32(12972))));
                return num;
            }
            else
                return EmbeddedData.ReadInt32(12976);
        }

        /// <summary>
        /// Routes through the comparer overload with the F# generic equality comparer, so the
        /// parameterless hash uses the same formula.
        /// </summary>
        public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

        /// <summary>
        /// Structural equality under a caller-supplied comparer. When obj is not a CustomMarshaler,
        /// the result is an embedded boolean and no fields are read.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                CustomMarshaler customMarshaler = obj as CustomMarshaler;
                if (customMarshaler != null)
                {
                    // The tags for both sides are computed as in Tag; when the cases differ, the
                    // method returns without casting or comparing fields.
                    int num1;
                    if (this is CustomMarshaler.CustomOfUnmanagedMarshaler)
                        num1 = EmbeddedData.ReadInt32(12980);
                    else
                        num1 = EmbeddedData.ReadInt32(12984);
                    int num2;
                    if (customMarshaler is CustomMarshaler.CustomOfUnmanagedMarshaler)
                        num2 = EmbeddedData.ReadInt32(12988);
                    else
                        num2 = EmbeddedData.ReadInt32(12992);
                    if (num1 == num2)
                    {
                        // The tags matched, so the other value is the same case and the cast on
                        // the next lines cannot fail.
                        if (this is CustomMarshaler.CustomToUnmanagedMarshaler)
                        {
                            CustomMarshaler.CustomToUnmanagedMarshaler customToUnmanagedMarshaler1 = (CustomMarshaler.CustomToUnmanagedMarshaler)this;
                            CustomMarshaler.CustomToUnmanagedMarshaler customToUnmanagedMarshaler2 = (CustomMarshaler.CustomToUnmanagedMarshaler)customMarshaler;
                            // The Types are compared first, and the marshalers are compared only
                            // when the Types are equal, so a Type mismatch skips the marshaler
                            // comparison.
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Type>(comp, customToUnmanagedMarshaler1.item1, customToUnmanagedMarshaler2.item1))
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ICustomToUnmanagedMarshaler>(comp, customToUnmanagedMarshaler1.item2, customToUnmanagedMarshaler2.item2);
                            else
                                return EmbeddedData.ReadInt32(12996) != 0;
                        }
                        else
                        {
                            // The of-unmanaged branch follows the same order: Type first, then
                            // marshaler.
                            CustomMarshaler.CustomOfUnmanagedMarshaler customOfUnmanagedMarshaler1 = (CustomMarshaler.CustomOfUnmanagedMarshaler)this;
                            CustomMarshaler.CustomOfUnmanagedMarshaler customOfUnmanagedMarshaler2 = (CustomMarshaler.CustomOfUnmanagedMarshaler)customMarshaler;
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Type>(comp, customOfUnmanagedMarshaler1.item1, customOfUnmanagedMarshaler2.item1))
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ICustomOfUnmanagedMarshaler>(comp, customOfUnmanagedMarshaler1.item2, customOfUnmanagedMarshaler2.item2);
                            else
                                return EmbeddedData.ReadInt32(13000) != 0;
                        }
                    }
                    else
                        return EmbeddedData.ReadInt32(13004) != 0;
                }
                else
                    return EmbeddedData.ReadInt32(13008) != 0;
            }
            else
                return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(13012);
        }

        /// <summary>
        /// Has the same case-then-fields logic as the comparer overload, but uses the ER equality
        /// intrinsics and takes no comparer. A null obj returns an embedded boolean.
        /// </summary>
        public bool Equals(CustomMarshaler obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num1;
                    if (this is CustomMarshaler.CustomOfUnmanagedMarshaler)
                        num1 = EmbeddedData.ReadInt32(13016);
                    else
                        num1 = EmbeddedData.ReadInt32(13020);
                    int num2;
                    if (obj is CustomMarshaler.CustomOfUnmanagedMarshaler)
                        num2 = EmbeddedData.ReadInt32(13024);
                    else
                        num2 = EmbeddedData.ReadInt32(13028);
                    if (num1 == num2)
                    {
                        if (this is CustomMarshaler.CustomToUnmanagedMarshaler)
                        {
                            CustomMarshaler.CustomToUnmanagedMarshaler customToUnmanagedMarshaler1 = (CustomMarshaler.CustomToUnmanagedMarshaler)this;
                            CustomMarshaler.CustomToUnmanagedMarshaler customToUnmanagedMarshaler2 = (CustomMarshaler.CustomToUnmanagedMarshaler)obj;
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Type>(customToUnmanagedMarshaler1.item1, customToUnmanagedMarshaler2.item1))
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<ICustomToUnmanagedMarshaler>(customToUnmanagedMarshaler1.item2, customToUnmanagedMarshaler2.item2);
                            else
                                return EmbeddedData.ReadInt32(13032) != 0;
                        }
                        else
                        {
                            CustomMarshaler.CustomOfUnmanagedMarshaler customOfUnmanagedMarshaler1 = (CustomMarshaler.CustomOfUnmanagedMarshaler)this;
                            CustomMarshaler.CustomOfUnmanagedMarshaler customOfUnmanagedMarshaler2 = (CustomMarshaler.CustomOfUnmanagedMarshaler)obj;
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Type>(customOfUnmanagedMarshaler1.item1, customOfUnmanagedMarshaler2.item1))
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<ICustomOfUnmanagedMarshaler>(customOfUnmanagedMarshaler1.item2, customOfUnmanagedMarshaler2.item2);
                            else
                                return EmbeddedData.ReadInt32(13036) != 0;
                        }
                    }
                    else
                        return EmbeddedData.ReadInt32(13040) != 0;
                }
                else
                    return EmbeddedData.ReadInt32(13044) != 0;
            }
            else
                return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(13048);
        }

        /// <summary>
        /// Object overload: a CustomMarshaler goes to the typed Equals. Anything else, including
        /// null, yields an embedded boolean.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            CustomMarshaler customMarshaler = obj as CustomMarshaler;
            if (customMarshaler != null)
                return this.Equals(customMarshaler);
            else
                return EmbeddedData.ReadInt32(13052) != 0;
        }

        /// <summary>
        /// To-unmanaged case: holds a target Type and the marshaler that handles it, in readonly
        /// fields that are set once by the internal constructor. Neither argument is null-checked.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof (CustomMarshaler.CustomToUnmanagedMarshalerDebugView))]
        public class CustomToUnmanagedMarshaler : CustomMarshaler
        {
            /// <summary>
            /// The Type this marshaler applies to; it is the first field compared in Equals and the
            /// last folded into the hash.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly System.Type item1;
            /// <summary>
            /// The to-unmanaged marshaler itself; it is compared only after the Types match.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ICustomToUnmanagedMarshaler item2;

            [DebuggerNonUserCode]
            internal CustomToUnmanagedMarshaler(System.Type type, ICustomToUnmanagedMarshaler marshaler)
            {
                this.item1 = type;
                this.item2 = marshaler;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public System.Type Item1 { [DebuggerNonUserCode] get { return this.item1; } }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            public ICustomToUnmanagedMarshaler Item2 { [DebuggerNonUserCode] get { return this.item2; } }
        }

        /// <summary>
        /// Of-unmanaged case, with the same layout and rules as the to-unmanaged case, but holding
        /// an ICustomOfUnmanagedMarshaler.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof (CustomMarshaler.CustomOfUnmanagedMarshalerDebugView))]
        public class CustomOfUnmanagedMarshaler : CustomMarshaler
        {
            /// <summary>
            /// The Type this marshaler applies to; Equals compares it before item2.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly System.Type item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ICustomOfUnmanagedMarshaler item2;

            [DebuggerNonUserCode]
            internal CustomOfUnmanagedMarshaler(System.Type type, ICustomOfUnmanagedMarshaler marshaler)
            {
                this.item1 = type;
                this.item2 = marshaler;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public System.Type Item1 { [DebuggerNonUserCode] get { return this.item1; } }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            public ICustomOfUnmanagedMarshaler Item2 { [DebuggerNonUserCode] get { return this.item2; } }
        }

        /// <summary>
        /// Debugger proxy for the to-unmanaged case. It shows Item1 and Item2 because the case's
        /// backing fields are marked never browsable.
        /// </summary>
        [SpecialName]
        internal class CustomToUnmanagedMarshalerDebugView
        {
            /// <summary>
            /// Holds the wrapped case value; the getters below read its internal fields directly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CustomMarshaler.CustomToUnmanagedMarshaler marshaler;

            [DebuggerNonUserCode]
            public CustomToUnmanagedMarshalerDebugView(CustomMarshaler.CustomToUnmanagedMarshaler value)
            {
                this.marshaler = value;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public System.Type Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.marshaler.item1;
                }
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            public ICustomToUnmanagedMarshaler Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.marshaler.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for the of-unmanaged case; it reads the wrapped value's fields in the
        /// same way as the to-unmanaged view.
        /// </summary>
        [SpecialName]
        internal class CustomOfUnmanagedMarshalerDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CustomMarshaler.CustomOfUnmanagedMarshaler marshaler;

            [DebuggerNonUserCode]
            public CustomOfUnmanagedMarshalerDebugView(CustomMarshaler.CustomOfUnmanagedMarshaler value)
            {
                this.marshaler = value;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public System.Type Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.marshaler.item1;
                }
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            public ICustomOfUnmanagedMarshaler Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.marshaler.item2;
                }
            }
        }
    }
}
