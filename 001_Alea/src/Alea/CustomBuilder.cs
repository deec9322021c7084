/*
 * Models a closed set of eight custom-builder cases, each pairing a reflection handle (a Type,
 * MethodInfo, FieldInfo, PropertyInfo or ConstructorInfo) with a matching builder interface from
 * Alea.Builders. Callers create values only through the static New… factories, which construct the
 * nested case classes; each case constructor passes its own tag to the shared base constructor.
 * Code tells cases apart either by the Is… properties, which compare Tag against stored values, or
 * by type tests on the nested classes. Equality and hashing first compare tags and then hand
 * matching cases to helper routines in Licensing.ModuleBuilderHelpers. Each case also has a
 * debugger proxy class that surfaces its two hidden fields.
 */
namespace Alea
{
    /// <summary>
    /// The SumType mapping makes F# code treat this abstract class as one discriminated union whose
    /// cases are the nested subclasses; the internal constructor keeps the set of cases closed to
    /// this assembly.
    /// </summary>
    [global::System.Serializable, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto), global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract class CustomBuilder : global::System.IEquatable<global::Alea.CustomBuilder>, global::System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// Case discriminator for this instance, fixed at construction and never changed
        /// afterwards; the equality methods compare it before looking at any case fields, so two
        /// values of different cases never reach the field comparison.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Only the nested case classes call this, each passing the tag value that identifies its
        /// case, so every instance carries exactly one tag for its whole life.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal CustomBuilder(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// Wraps a Type and its type builder in the case mapped as index 0; the arguments are
        /// stored as given, with no null check, and the result is typed as the base class so
        /// callers must test the case before reading fields.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        public static global::Alea.CustomBuilder NewCustomTypeBuilder(global::System.Type item1, global::Alea.Builders.ICustomTypeBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomTypeBuilder(item1, item2);
        }

        /// <summary>
        /// True only when Tag equals the value read here from embedded data, which must match the
        /// value the CustomTypeBuilder constructor passes to the base; if one of those two stored
        /// values changes without the other, this check stops recognizing its own case.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomTypeBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9156);
            }
        }

        /// <summary>
        /// Creates the case mapped as index 1, storing the Type together with its constant builder,
        /// unchecked and in the given order.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        public static global::Alea.CustomBuilder NewCustomConstantBuilder(global::System.Type item1, global::Alea.Builders.ICustomConstantBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomConstantBuilder(item1, item2);
        }

        /// <summary>
        /// Recognizes the constant-builder case by comparing Tag with a stored value, which must
        /// agree with the one CustomConstantBuilder passes to the base constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomConstantBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9160);
            }
        }

        /// <summary>
        /// Creates the case mapped as index 2, which ties a specific MethodInfo to the call builder
        /// responsible for it.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        public static global::Alea.CustomBuilder NewCustomCallBuilder(global::System.Reflection.MethodInfo item1, global::Alea.Builders.ICustomCallBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomCallBuilder(item1, item2);
        }

        /// <summary>
        /// Tag test for the call-builder case; like the other Is… properties, it reads its
        /// comparison value on every call rather than caching it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomCallBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9164);
            }
        }

        /// <summary>
        /// Creates the case mapped as index 3, pairing a FieldInfo with the builder for reading
        /// that field.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        public static global::Alea.CustomBuilder NewCustomFieldGetBuilder(global::System.Reflection.FieldInfo item1, global::Alea.Builders.ICustomFieldGetBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomFieldGetBuilder(item1, item2);
        }

        /// <summary>
        /// Tag test for the field-read case; its stored comparison value must differ from the one
        /// used for the field-write case, or both properties would report true for the same
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomFieldGetBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9168);
            }
        }

        /// <summary>
        /// Creates the case mapped as index 4; it carries the same FieldInfo type as the field-read
        /// case, so only the tag tells a read from a write on the same field.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
        public static global::Alea.CustomBuilder NewCustomFieldSetBuilder(global::System.Reflection.FieldInfo item1, global::Alea.Builders.ICustomFieldSetBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomFieldSetBuilder(item1, item2);
        }

        /// <summary>
        /// Tag test for the field-write case, checked against the value that CustomFieldSetBuilder
        /// hands to the base.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomFieldSetBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9172);
            }
        }

        /// <summary>
        /// Creates the case mapped as index 5, pairing a PropertyInfo with the builder for the
        /// property getter.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
        public static global::Alea.CustomBuilder NewCustomPropertyGetBuilder(global::System.Reflection.PropertyInfo item1, global::Alea.Builders.ICustomPropertyGetBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomPropertyGetBuilder(item1, item2);
        }

        /// <summary>
        /// Tag test for the property-read case; this and the property-write case share the
        /// PropertyInfo payload type, so the tag is the only thing separating them.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomPropertyGetBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9176);
            }
        }

        /// <summary>
        /// Creates the case mapped as index 6, pairing a PropertyInfo with the builder for the
        /// property setter.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
        public static global::Alea.CustomBuilder NewCustomPropertySetBuilder(global::System.Reflection.PropertyInfo item1, global::Alea.Builders.ICustomPropertySetBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomPropertySetBuilder(item1, item2);
        }

        /// <summary>
        /// Tag test for the property-write case, compared against the value passed by the
        /// CustomPropertySetBuilder constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomPropertySetBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9180);
            }
        }

        /// <summary>
        /// Creates the case mapped as index 7, which ties a ConstructorInfo to the builder used for
        /// object creation.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
        public static global::Alea.CustomBuilder NewCustomNewObjectBuilder(global::System.Reflection.ConstructorInfo item1, global::Alea.Builders.ICustomNewObjectBuilder item2)
        {
            return new global::Alea.CustomBuilder.CustomNewObjectBuilder(item1, item2);
        }

        /// <summary>
        /// Tag test for the object-creation case, matched against the value passed by the
        /// CustomNewObjectBuilder constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsCustomNewObjectBuilder
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == global::Licensing.EmbeddedData.ReadInt32(9184);
            }
        }

        /// <summary>
        /// Public read-only view of the discriminator, and the value every Is… property compares
        /// against; it is hidden from debugger display so the proxy views show only case data.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }

        /// <summary>
        /// Builds an F# printf format from a pooled string, applies it to this instance, and
        /// returns the text; the DebuggerDisplay attributes on the base and case classes use such
        /// text as the one-line debugger summary.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.SpecialName]
        internal object DebugDisplay()
        {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CustomBuilder, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CustomBuilder, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(global::Licensing.StringPool.ReadString(655))).Invoke(this);
        }

        /// <summary>
        /// Structural hash used through IStructuralEquatable; the comparer is passed on so hashing
        /// of the reflection handle and builder can follow the same equality rules a structural
        /// caller uses.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            // Guard that returns a fixed stored value instead of reaching the helper when the
            // instance reference is null.
            if (object.ReferenceEquals(this, null))
                return global::Licensing.EmbeddedData.ReadInt32(9188);
            // Case-specific hashing happens in the helper, which receives the instance and
            // comparer; this method itself does not branch on the tag.
            return global::Licensing.ModuleBuilderHelpers.GetCustomBuilderHash(comp, this, null);
        }

        /// <summary>
        /// Sealed so no case can override it; it routes through the comparer overload with F#'s
        /// generic equality comparer, so both hash entry points share one calculation.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Structural equality for IStructuralEquatable: cheap checks come first (null, wrong type,
        /// different tag), and only two values of the same case reach the helper that compares
        /// fields under the given comparer.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            // When this reference is null, the result depends only on whether obj is non-null,
            // compared against a stored flag.
            if (object.ReferenceEquals(this, null))
                return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(9200);
            // The as-cast yields null for both a null argument and an object of another type, so
            // the next branch covers both inputs.
            global::Alea.CustomBuilder that = obj as global::Alea.CustomBuilder;
            // A non-CustomBuilder argument returns a stored flag converted to bool, without
            // reading any case fields.
            if (object.ReferenceEquals(that, null))
                return global::Licensing.EmbeddedData.ReadInt32(9196) != 0;
            else
            {
                // Both tags are read from the fields directly rather than through the Tag
                // property.
                int tag1 = this._tag;
                int tag2 = that._tag;
                
                // Equal tags mean both values are the same nested class, so the helper can safely
                // compare their item1 and item2 fields pairwise using comp.
                if (tag1 == tag2) 
                    return global::Licensing.ModuleBuilderHelpers.CustomBuilderEqualsWithComparer(this, that, comp, null);
                // Different cases return a stored flag; for example a field-read and a field-write
                // on the same FieldInfo stop here because their tags differ.
                return global::Licensing.EmbeddedData.ReadInt32(9192) != 0;
            }
        }

        /// <summary>
        /// Typed IEquatable overload that follows the same order as the comparer version (null
        /// checks, then tag, then fields) but calls the helper overload that takes no comparer.
        /// </summary>
        public bool Equals(global::Alea.CustomBuilder obj)
        {
            // No == operator is declared on this class, so this comparison and the one on obj
            // below are reference checks.
            if (this != null)
            {
                // A null argument returns a stored flag before any tag is read, which keeps
                // obj._tag below from being dereferenced on null.
                if (obj == null)
                    return global::Licensing.EmbeddedData.ReadInt32(9208) != 0;
                // Only equal tags reach the field comparison, the same rule as the comparer
                // overload.
                if (this._tag == obj._tag)
                    return global::Licensing.ModuleBuilderHelpers.CustomBuilderEquals(this, obj, null);
                // Mismatched cases return a stored flag without touching either payload.
                return global::Licensing.EmbeddedData.ReadInt32(9204) != 0;
            }
            // Reached only when this reference is null; the outcome depends on whether obj is
            // non-null.
            return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(9212);
        }

        /// <summary>
        /// Sealed override of object equality that narrows the argument and defers to the typed
        /// overload, so both paths share the same rules.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            // The as-cast turns both null and foreign types into null, so one check handles both.
            global::Alea.CustomBuilder that = obj as global::Alea.CustomBuilder;
            // Any argument that is not a CustomBuilder returns a stored flag instead of calling
            // the typed overload.
            if (object.ReferenceEquals(that, null)) 
                return global::Licensing.EmbeddedData.ReadInt32(9216) != 0;
            // From here on the result depends on the tag comparison and the field helper inside
            // the typed overload.
            return this.Equals(that);
        }

        /// <summary>
        /// Case mapped as index 0; sealed off from outside construction by its internal
        /// constructor, and shown in debuggers through CustomTypeBuilderDebugView.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomTypeBuilderDebugView))]
        public class CustomTypeBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Type this case's builder is attached to; readonly, so the pairing cannot change
            /// after creation.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Type item1;
            /// <summary>
            /// Builder stored for item1; the field mapping marks it as the second field of case 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomTypeBuilder item2;

            /// <summary>
            /// Passes this case's tag to the base before the fields are set; the factory method is
            /// the public way to reach it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomTypeBuilder(global::System.Type item1, global::Alea.Builders.ICustomTypeBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9220))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// The mapping (case 0, field 0) lets F# pattern matching bind this value as the first
            /// field of the case.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Type Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Second field of case 0, returned as stored, with no copy or validation.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomTypeBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case mapped as index 1, holding a Type with the builder that produces constants for it;
        /// its debugger proxy is CustomConstantBuilderDebugView.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomConstantBuilderDebugView))]
        public class CustomConstantBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Type the constant builder applies to; hidden from the default debugger view because
            /// the proxy exposes it as Item1.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Type item1;
            /// <summary>
            /// Constant builder paired with item1, set once by the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomConstantBuilder item2;

            /// <summary>
            /// Supplies the constant-builder tag to the base, so IsCustomConstantBuilder and the
            /// equality methods can tell this case apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomConstantBuilder(global::System.Type item1, global::Alea.Builders.ICustomConstantBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9224))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Mapped as case 1, field 0 for F# pattern matching; it returns the stored Type
            /// unchanged.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Type Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Mapped as case 1, field 1; it returns the stored constant builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomConstantBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case mapped as index 2; the payload is keyed by a MethodInfo rather than a Type, and
        /// CustomCallBuilderDebugView shows it in debuggers.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomCallBuilderDebugView))]
        public class CustomCallBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Method that this call builder is bound to; equality of two call cases depends on how
            /// the helper compares this handle.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Reflection.MethodInfo item1;
            /// <summary>
            /// Call builder associated with the method in item1.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomCallBuilder item2;

            /// <summary>
            /// Tags the instance as the call case before the two fields are stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomCallBuilder(global::System.Reflection.MethodInfo item1, global::Alea.Builders.ICustomCallBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9228))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// First field of case 2, the bound MethodInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.MethodInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Second field of case 2, the call builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomCallBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case mapped as index 3, pairing a FieldInfo with a read builder; it shares the payload
        /// type of case 4 but has its own tag.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomFieldGetBuilderDebugView))]
        public class CustomFieldGetBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Field whose reads this builder handles.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Reflection.FieldInfo item1;
            /// <summary>
            /// Builder responsible for reading the field in item1.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomFieldGetBuilder item2;

            /// <summary>
            /// Passes the field-read tag, which is what keeps this case distinct from the
            /// field-write case in equality and the Is… tests.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomFieldGetBuilder(global::System.Reflection.FieldInfo item1, global::Alea.Builders.ICustomFieldGetBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9232))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Mapped as case 3, field 0, the FieldInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.FieldInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Mapped as case 3, field 1, the read builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomFieldGetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case mapped as index 4, pairing a FieldInfo with a write builder;
        /// CustomFieldSetBuilderDebugView displays it.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomFieldSetBuilderDebugView))]
        public class CustomFieldSetBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Field whose writes this builder handles.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Reflection.FieldInfo item1;
            /// <summary>
            /// Builder responsible for writing the field in item1.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomFieldSetBuilder item2;

            /// <summary>
            /// Passes the field-write tag to the base; it must differ from the field-read tag for
            /// equality to separate the two cases.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomFieldSetBuilder(global::System.Reflection.FieldInfo item1, global::Alea.Builders.ICustomFieldSetBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9236))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Mapped as case 4, field 0, the FieldInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.FieldInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Mapped as case 4, field 1, the write builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomFieldSetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case mapped as index 5, pairing a PropertyInfo with a getter builder; its debugger proxy
        /// is CustomPropertyGetBuilderDebugView.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomPropertyGetBuilderDebugView))]
        public class CustomPropertyGetBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Property whose reads this builder handles.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Reflection.PropertyInfo item1;
            /// <summary>
            /// Getter builder for the property in item1.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomPropertyGetBuilder item2;

            /// <summary>
            /// Sets the property-read tag through the base constructor, then stores the fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomPropertyGetBuilder(global::System.Reflection.PropertyInfo item1, global::Alea.Builders.ICustomPropertyGetBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9240))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Mapped as case 5, field 0, the PropertyInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.PropertyInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Mapped as case 5, field 1, the getter builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomPropertyGetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case mapped as index 6, pairing a PropertyInfo with a setter builder; it differs from
        /// case 5 only by tag and builder interface.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomPropertySetBuilderDebugView))]
        public class CustomPropertySetBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Property whose writes this builder handles.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Reflection.PropertyInfo item1;
            /// <summary>
            /// Setter builder for the property in item1.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomPropertySetBuilder item2;

            /// <summary>
            /// Sets the property-write tag, then stores the property and builder as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomPropertySetBuilder(global::System.Reflection.PropertyInfo item1, global::Alea.Builders.ICustomPropertySetBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9244))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Mapped as case 6, field 0, the PropertyInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.PropertyInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Mapped as case 6, field 1, the setter builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomPropertySetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case mapped as index 7, pairing a ConstructorInfo with a builder for creating objects;
        /// CustomNewObjectBuilderDebugView shows it.
        /// </summary>
        [global::System.Serializable, global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}"), global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Alea.CustomBuilder.CustomNewObjectBuilderDebugView))]
        public class CustomNewObjectBuilder : global::Alea.CustomBuilder
        {
            /// <summary>
            /// Constructor this builder is bound to.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Reflection.ConstructorInfo item1;
            /// <summary>
            /// Builder that handles object creation through the constructor in item1.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Alea.Builders.ICustomNewObjectBuilder item2;

            /// <summary>
            /// Passes the object-creation tag to the base before storing the fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CustomNewObjectBuilder(global::System.Reflection.ConstructorInfo item1, global::Alea.Builders.ICustomNewObjectBuilder item2)
                : base(global::Licensing.EmbeddedData.ReadInt32(9248))
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Mapped as case 7, field 0, the ConstructorInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.ConstructorInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Mapped as case 7, field 1, the object-creation builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomNewObjectBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 0: because the case fields are marked never-browsable, the
        /// debugger shows these Item1 and Item2 properties in their place.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomTypeBuilderDebugView
        {
            /// <summary>
            /// Instance being inspected; kept hidden itself so the debugger lists only the two
            /// items.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomTypeBuilder Target;

            /// <summary>
            /// The debugger builds this proxy from the case instance and holds it only while it is
            /// shown.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomTypeBuilderDebugView(global::Alea.CustomBuilder.CustomTypeBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Reads the case's internal field directly, so inspecting a value in the debugger does
            /// not run the public accessors.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Type Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the type builder stored in the inspected case.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomTypeBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 1, with the same layout as the other proxies: a hidden target
        /// and two item properties.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomConstantBuilderDebugView
        {
            /// <summary>
            /// Constant-builder case shown by this proxy.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomConstantBuilder Target;

            /// <summary>
            /// Stores the inspected instance with no copy, so the view reflects the live object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomConstantBuilderDebugView(global::Alea.CustomBuilder.CustomConstantBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Shows the Type of the inspected constant case.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Type Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the constant builder of the inspected case.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomConstantBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 2.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomCallBuilderDebugView
        {
            /// <summary>
            /// Call-builder case shown by this proxy.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomCallBuilder Target;

            /// <summary>
            /// Stores the inspected call case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomCallBuilderDebugView(global::Alea.CustomBuilder.CustomCallBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Shows the bound MethodInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.MethodInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the call builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomCallBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 3.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomFieldGetBuilderDebugView
        {
            /// <summary>
            /// Field-read case shown by this proxy.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomFieldGetBuilder Target;

            /// <summary>
            /// Stores the inspected field-read case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomFieldGetBuilderDebugView(global::Alea.CustomBuilder.CustomFieldGetBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Shows the FieldInfo being read.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.FieldInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the read builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomFieldGetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 4; this view has the same shape as the case 3 view but is bound
        /// to the write case.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomFieldSetBuilderDebugView
        {
            /// <summary>
            /// Field-write case shown by this proxy.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomFieldSetBuilder Target;

            /// <summary>
            /// Stores the inspected field-write case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomFieldSetBuilderDebugView(global::Alea.CustomBuilder.CustomFieldSetBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Shows the FieldInfo being written.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.FieldInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the write builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomFieldSetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 5.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomPropertyGetBuilderDebugView
        {
            /// <summary>
            /// Property-read case shown by this proxy.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomPropertyGetBuilder Target;

            /// <summary>
            /// Stores the inspected property-read case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomPropertyGetBuilderDebugView(global::Alea.CustomBuilder.CustomPropertyGetBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Shows the PropertyInfo being read.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.PropertyInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the getter builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomPropertyGetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 6.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomPropertySetBuilderDebugView
        {
            /// <summary>
            /// Property-write case shown by this proxy.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomPropertySetBuilder Target;

            /// <summary>
            /// Stores the inspected property-write case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomPropertySetBuilderDebugView(global::Alea.CustomBuilder.CustomPropertySetBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Shows the PropertyInfo being written.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.PropertyInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the setter builder.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomPropertySetBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 7, the last case of the union.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CustomNewObjectBuilderDebugView
        {
            /// <summary>
            /// Object-creation case shown by this proxy.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.CustomBuilder.CustomNewObjectBuilder Target;

            /// <summary>
            /// Stores the inspected object-creation case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            public CustomNewObjectBuilderDebugView(global::Alea.CustomBuilder.CustomNewObjectBuilder obj)
            {
                this.Target = obj;
            }

            /// <summary>
            /// Shows the bound ConstructorInfo.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0), global::System.Diagnostics.DebuggerNonUserCode]
            public global::System.Reflection.ConstructorInfo Item1
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item1;
                }
            }

            /// <summary>
            /// Shows the object-creation builder stored in the inspected case.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 1), global::System.Diagnostics.DebuggerNonUserCode]
            public global::Alea.Builders.ICustomNewObjectBuilder Item2
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.Target.item2;
                }
            }
        }
    }
}
