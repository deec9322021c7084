/*
 * Builds the (name, IRType) entries for the fields of CLR classes and F# records, and supplies the
 * small function objects that layout and marshaling code applies to each field or property. An
 * embedded-array field becomes a fixed-length IRArrayType built from its element type; any other
 * field takes whatever IRTypeBuilder builds for its type. The selector closures pick attributed
 * properties and fields together with their metadata tokens. The struct closures read a value
 * through a property getter found by name, then either turn it into an IR constant or write it at
 * its byte offset in an unmanaged buffer; another closure reads values back from that buffer into
 * a list. The actual marshaling is left to ToUnmanagedMarshaler and OfUnmanagedMarshaler.
 */
namespace Licensing {
    internal static partial class FieldTypeBuilder {
        internal static global::System.Tuple<string, global::Alea.Constructs.IRType> BuildArrayFieldEntry(global::Alea.IRModuleBuildingContext ctx, string fieldName, global::System.Type fieldType, global::Alea.ClassFieldAttribute fieldAttribute) {
            string name = fieldName;
            global::Alea.ClassEmbeddedArrayFieldAttribute arrayAttribute = fieldAttribute as global::Alea.ClassEmbeddedArrayFieldAttribute;
            global::Alea.Constructs.IRType irType;
            // The as-cast yields null both for a null attribute and for any other
            // ClassFieldAttribute subtype, and both cases take the plain branch below.
            if (arrayAttribute != null) {
                if (!fieldType.IsArray) {
                    // The field name fills the printf format read from StringPool, and
                    // ThrowMessage fails with the formatted text. A non-array field that carries
                    // the embedded-array attribute therefore throws before GetElementType is
                    // reached.
                    global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new FieldTypeBuilder.ThrowMessage(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>(StringPool.ReadString(26741))).Invoke(fieldName);
                }
                // The length comes from the attribute and not from any array instance. For
                // example, length 4 on an int[] field gives a 4-element array of whatever IR type
                // the builder makes for int.
                int length = arrayAttribute.length;
                global::System.Type elementType = fieldType.GetElementType();
                global::Alea.Constructs.IRType elementIRType = global::Alea.Builders.IRTypeBuilder.Instance.Build(ctx, elementType);
                irType = global::Alea.Constructs.IRArrayType.Create(ctx.IRContext, elementIRType, length, null);
            } else {
                // The whole field type is mapped as-is, so an array field without the
                // embedded-array attribute gets the builder's usual array mapping rather than a
                // fixed length.
                irType = global::Alea.Builders.IRTypeBuilder.Instance.Build(ctx, fieldType);
            }
            return new global::System.Tuple<string, global::Alea.Constructs.IRType>(name, irType);
        }
        /// <summary>
        /// For a plain reflected field, the name and IR type come straight from FieldInfo, with no
        /// attribute handling.
        /// </summary>
        internal static global::System.Tuple<string, global::Alea.Constructs.IRType> BuildFieldEntry(global::Alea.IRModuleBuildingContext ctx, global::System.Reflection.FieldInfo fieldInfo) {
            string name = fieldInfo.Name;
            global::System.Type fieldType = fieldInfo.FieldType;
            return new global::System.Tuple<string, global::Alea.Constructs.IRType>(name, global::Alea.Builders.IRTypeBuilder.Instance.Build(ctx, fieldType));
        }
        /// <summary>
        /// Turns a record's backing field into an entry named after its property. The field name is
        /// trimmed with offsets read from EmbeddedData, and the property is then looked up on
        /// clrType. The flag ref cell is written only in the array branch, or when the property has
        /// a public setter. Otherwise it keeps whatever value the caller put in it, so one cell can
        /// collect a result over several calls.
        /// </summary>
        internal static global::System.Tuple<string, global::Alea.Constructs.IRType> BuildRecordFieldEntry(global::Alea.IRModuleBuildingContext ctx, global::System.Type clrType, global::Microsoft.FSharp.Core.FSharpRef<bool> flag, global::System.Reflection.FieldInfo fieldInfo) {
            string propertyName = fieldInfo.Name.Substring(EmbeddedData.ReadInt32(21758), fieldInfo.Name.Length - EmbeddedData.ReadInt32(21762));
            global::System.Type fieldType = fieldInfo.FieldType;
            global::Alea.Constructs.IRType irType;
            if (fieldType.IsArray) {
                flag.contents = EmbeddedData.ReadInt32(21766) != 0;
                object[] attributes = clrType.GetProperty(propertyName).GetCustomAttributes(typeof(global::Alea.RecordEmbeddedArrayFieldAttribute), EmbeddedData.ReadInt32(21770) != 0);
                // Only the case where the attribute count equals the value read from EmbeddedData
                // builds a fixed-length array type. Any other count throws, so an array field in a
                // record must carry a matching RecordEmbeddedArrayFieldAttribute.
                switch (attributes.Length - EmbeddedData.ReadInt32(21774)) {
                case 0:
                    global::Alea.RecordEmbeddedArrayFieldAttribute arrayAttribute = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Alea.RecordEmbeddedArrayFieldAttribute>(attributes[EmbeddedData.ReadInt32(21778)]);
                    int length = arrayAttribute.length;
                    global::System.Type elementType = fieldType.GetElementType();
                    global::Alea.Constructs.IRType elementIRType = global::Alea.Builders.IRTypeBuilder.Instance.Build(ctx, elementType);
                    // Built the same way as in BuildArrayFieldEntry, but the length comes from the
                    // record attribute.
                    irType = global::Alea.Constructs.IRArrayType.Create(ctx.IRContext, elementIRType, length, null);
                    break;
                default:
                    throw new global::System.Exception(StringPool.ReadString(26796));
                }
            } else {
                // GetSetMethod returns null when a property has no public setter. The flag is then
                // left untouched, and only properties with a public setter write it.
                global::System.Reflection.MethodInfo setter = clrType.GetProperty(propertyName).GetSetMethod();
                if (!global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Reflection.MethodInfo>(setter, null)) {
                    flag.contents = EmbeddedData.ReadInt32(21782) != 0;
                }
                irType = global::Alea.Builders.IRTypeBuilder.Instance.Build(ctx, fieldType);
            }
            // The entry carries the trimmed property name, not the backing field name, so IR field
            // lookups by name (such as name2 in the struct closures) match the CLR property.
            return new global::System.Tuple<string, global::Alea.Constructs.IRType>(propertyName, irType);
        }
        /// <summary>
        /// Returns a new closure on each call. The closure captures no state, so any two instances
        /// behave the same.
        /// </summary>
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.Unit>>>> UnmanagedMarshalerFactory<T>() {
            return new global::Licensing.FieldTypeBuilder.UnmanagedMarshalClosure<T>();
        }
        /// <summary>
        /// Maps a property to Some(token, name, type, attribute) when its ClassFieldAttribute count
        /// equals the EmbeddedData value, and to None otherwise. F# represents None as null, which
        /// is why the default case returns null.
        /// </summary>
        [global::System.Serializable]
        internal class PropertyFieldSelector : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>>> {
            internal PropertyFieldSelector() {
            }
            public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>> Invoke(global::System.Reflection.PropertyInfo info) {
                object[] attributes = info.GetCustomAttributes(typeof(global::Alea.ClassFieldAttribute), EmbeddedData.ReadInt32(21786) != 0);
                switch (attributes.Length - EmbeddedData.ReadInt32(21790)) {
                case 0:
                    // The metadata token goes into Item1 of the tuple, which MetadataTokenSelector
                    // later reads back.
                    int token = info.MetadataToken;
                    string name = info.Name;
                    global::System.Type propertyType = info.PropertyType;
                    global::Alea.ClassFieldAttribute attribute = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Alea.ClassFieldAttribute>(attributes[EmbeddedData.ReadInt32(21794)]);
                    return global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>>.Some(new global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>(token, name, propertyType, attribute));
                default:
                    return null;
                }
            }
        }
        /// <summary>
        /// Makes the same selection as PropertyFieldSelector, applied to fields, and uses the field
        /// type in place of the property type.
        /// </summary>
        [global::System.Serializable]
        internal class FieldSelector : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>>> {
            internal FieldSelector() {
            }
            public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>> Invoke(global::System.Reflection.FieldInfo info) {
                object[] attributes = info.GetCustomAttributes(typeof(global::Alea.ClassFieldAttribute), EmbeddedData.ReadInt32(21798) != 0);
                switch (attributes.Length - EmbeddedData.ReadInt32(21802)) {
                case 0:
                    int token = info.MetadataToken;
                    string name = info.Name;
                    global::System.Type fieldType = info.FieldType;
                    global::Alea.ClassFieldAttribute attribute = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Alea.ClassFieldAttribute>(attributes[EmbeddedData.ReadInt32(21806)]);
                    return global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>>.Some(new global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>(token, name, fieldType, attribute));
                default:
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns Item1, the metadata token, from a tuple produced by PropertyFieldSelector or
        /// FieldSelector.
        /// </summary>
        [global::System.Serializable]
        internal class MetadataTokenSelector : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute>, int> {
            internal MetadataTokenSelector() {
            }
            public override int Invoke(global::System.Tuple<int, string, global::System.Type, global::Alea.ClassFieldAttribute> tupledArg) {
                int token = tupledArg.Item1;
                return token;
            }
        }
        /// <summary>
        /// FailWith throws an exception carrying the message, so Invoke never returns normally. Its
        /// Unit result type only lets it serve as the continuation passed to
        /// PrintFormatToStringThen.
        /// </summary>
        [global::System.Serializable]
        internal class ThrowMessage : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
            internal ThrowMessage() {
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
                return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message);
            }
        }
        /// <summary>
        /// Projects a field to its metadata token, in the same way as FieldTokenSelector.
        /// </summary>
        [global::System.Serializable]
        internal class FieldMetadataToken : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, int> {
            internal FieldMetadataToken() {
            }
            public override int Invoke(global::System.Reflection.FieldInfo info) {
                return info.MetadataToken;
            }
        }
        /// <summary>
        /// Captures a building context, a CLR object and that object's type. For each IR struct
        /// field, Invoke reads the property named by name2 through its public getter and builds an
        /// IR constant of the field's IR type from the value.
        /// </summary>
        [global::System.Serializable]
        internal class StructFieldValueGetter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRStructFieldInfo, global::Alea.Constructs.IRValue> {
            public global::Alea.IRModuleBuildingContext ctx;
            public object clrObject;
            public global::System.Type clrType;
            internal StructFieldValueGetter(global::Alea.IRModuleBuildingContext ctx, object clrObject, global::System.Type clrType) {
                this.ctx = ctx;
                this.clrObject = clrObject;
                this.clrType = clrType;
            }
            public override global::Alea.Constructs.IRValue Invoke(global::Alea.Constructs.IRStructFieldInfo irFieldInfo) {
                // The argument array's length is read from EmbeddedData. If GetProperty or
                // GetGetMethod returns null, because the property is missing or has no public
                // getter, the chained call throws a NullReferenceException.
                object value = this.clrType.GetProperty(irFieldInfo.name2).GetGetMethod().Invoke(this.clrObject, new object[EmbeddedData.ReadInt32(21810)]);
                return global::Alea.Builders.IRConstantBuilder.Instance.Build<object>(this.ctx, irFieldInfo.fieldType, value);
            }
        }
        /// <summary>
        /// Writes one property of clrObject into unmanaged memory. The value comes from the
        /// property's public getter, and the destination is the captured buffer plus the field's
        /// byte offset from the IR layout.
        /// </summary>
        [global::System.Serializable]
        internal class StructFieldMarshaler : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.Constructs.IRStructFieldInfo, global::Alea.Constructs.IRStructFieldLayout, global::Microsoft.FSharp.Core.Unit> {
            public global::Alea.ToUnmanagedMarshalContext ctx;
            public object clrObject;
            public nint buffer;
            public global::System.Type clrType;
            internal StructFieldMarshaler(global::Alea.ToUnmanagedMarshalContext ctx, object clrObject, nint buffer, global::System.Type clrType) {
                this.ctx = ctx;
                this.clrObject = clrObject;
                this.buffer = buffer;
                this.clrType = clrType;
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Alea.Constructs.IRStructFieldInfo irFieldInfo, global::Alea.Constructs.IRStructFieldLayout irFieldLayout) {
                object value = this.clrType.GetProperty(irFieldInfo.name2).GetGetMethod().Invoke(this.clrObject, new object[EmbeddedData.ReadInt32(21814)]);
                // For example, a buffer at 4096 and an OffsetBytes of 8 place this field at 4104.
                // This assumes the layout describes the same struct that the buffer was sized for.
                nint address = this.buffer + irFieldLayout.OffsetBytes;
                // The value travels as object, so the marshaler works from the IR field type
                // rather than from a static CLR type.
                global::Alea.Builders.ToUnmanagedMarshaler.Instance.Marshal<object>(this.ctx, irFieldInfo.fieldType, value, address);
                return null;
            }
        }
        /// <summary>
        /// Reads field i back from unmanaged memory and appends the result to the shared clrFields
        /// list. The list keeps the order of the calls, so a list position matches its field index
        /// only when calls run in ascending i.
        /// </summary>
        [global::System.Serializable]
        internal class StructFieldUnmarshaler : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::System.Type, global::Alea.Constructs.IRStructFieldLayout, global::Microsoft.FSharp.Core.Unit> {
            public nint buffer;
            public global::Alea.Constructs.IRStructFieldInfo[] irFieldInfos;
            public global::System.Collections.Generic.List<object> clrFields;
            internal StructFieldUnmarshaler(nint buffer, global::Alea.Constructs.IRStructFieldInfo[] irFieldInfos, global::System.Collections.Generic.List<object> clrFields) {
                this.buffer = buffer;
                this.irFieldInfos = irFieldInfos;
                this.clrFields = clrFields;
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(int i, global::System.Type clrFieldType, global::Alea.Constructs.IRStructFieldLayout irFieldLayout) {
                nint address = this.buffer + irFieldLayout.OffsetBytes;
                // Each field gets a fresh OfUnmanagedMarshalContext built from two nulls, and the
                // field's IR type is found by indexing irFieldInfos with i.
                global::Alea.OfUnmanagedMarshalResult result = global::Alea.Builders.OfUnmanagedMarshaler.Instance.Marshal(new global::Alea.OfUnmanagedMarshalContext(null, null), this.irFieldInfos[i].fieldType, clrFieldType, address);
                global::System.Collections.Generic.List<object> fields = this.clrFields;
                object value;
                // Only a MarshaledNewObject result supplies a value. Any other result kind throws,
                // and nothing is appended for that field.
                if (result is global::Alea.OfUnmanagedMarshalResult.MarshaledNewObject newObject) {
                    value = newObject.item;
                }
                else {
                    throw new global::System.Exception(StringPool.ReadString(26899));
                }
                fields.Add(value);
                return null;
            }
        }
        /// <summary>
        /// Returns the field's metadata token, which gives a key for comparing fields by
        /// declaration token.
        /// </summary>
        [global::System.Serializable]
        internal class FieldTokenSelector : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, int> {
            internal FieldTokenSelector() {
            }
            public override int Invoke(global::System.Reflection.FieldInfo info) {
                return info.MetadataToken;
            }
        }
        /// <summary>
        /// Keeps a field only when its name ends with the suffix read from StringPool, and the
        /// property named by the trimmed name has a RecordExcludedFieldAttribute count equal to the
        /// EmbeddedData value. Every other field maps to None, which is null.
        /// </summary>
        [global::System.Serializable]
        internal class ExcludedFieldFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.FieldInfo>> {
            public global::System.Type clrType;
            internal ExcludedFieldFilter(global::System.Type clrType) {
                this.clrType = clrType;
            }
            public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.FieldInfo> Invoke(global::System.Reflection.FieldInfo clrFieldInfo) {
                if (clrFieldInfo.Name.EndsWith(StringPool.ReadString(26934))) {
                    // Trims the name with offsets from EmbeddedData, as BuildRecordFieldEntry
                    // does. If no property has the trimmed name, property is null and the next
                    // line throws.
                    string propertyName = clrFieldInfo.Name.Substring(EmbeddedData.ReadInt32(21818), clrFieldInfo.Name.Length - EmbeddedData.ReadInt32(21822));
                    global::System.Reflection.PropertyInfo property = this.clrType.GetProperty(propertyName);
                    object[] attributes = property.GetCustomAttributes(typeof(global::Alea.RecordExcludedFieldAttribute), EmbeddedData.ReadInt32(21826) != 0);
                    int include;
                    // A null attribute array takes its decision straight from EmbeddedData.
                    // Otherwise the count comparison decides, giving 1 to keep the field and 0 to
                    // drop it.
                    if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object[]>(attributes, null)) {
                        include = EmbeddedData.ReadInt32(21830);
                    }
                    else {
                        include = attributes.Length == EmbeddedData.ReadInt32(21834) ? 1 : 0;
                    }
                    if (include != 0) {
                        return global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.FieldInfo>.Some(clrFieldInfo);
                    }
                    else {
                        return null;
                    }
                }
                else {
                    return null;
                }
            }
        }
        [global::System.Serializable]
        internal partial class IRTypeConverter : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Alea.Constructs.IRType> {
            /// <summary>
            /// The building context captured for every conversion. Invoke maps each CLR type
            /// through IRTypeBuilder with this same context.
            /// </summary>
            public global::Alea.IRModuleBuildingContext ctx;
            internal IRTypeConverter(global::Alea.IRModuleBuildingContext ctx) {
                this.ctx = ctx;
            }
            public override global::Alea.Constructs.IRType Invoke(global::System.Type clrType) {
                return global::Alea.Builders.IRTypeBuilder.Instance.Build(this.ctx, clrType);
            }
        }
        /// <summary>
        /// The curried form of ToUnmanagedMarshaler.Marshal&lt;T&gt;, returned by
        /// UnmanagedMarshalerFactory. As an OptimizedClosures function, it lets F# callers that
        /// supply all four arguments at once reach Invoke directly, without going through the
        /// intermediate closures.
        /// </summary>
        [global::System.Serializable]
        internal class UnmanagedMarshalClosure<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Alea.Constructs.IRType, T, nint, global::Microsoft.FSharp.Core.Unit> {
            internal UnmanagedMarshalClosure() {
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, T clrObject, nint buffer) {
                global::Alea.Builders.ToUnmanagedMarshaler.Instance.Marshal<T>(ctx, irType, clrObject, buffer);
                return null;
            }
        }
        [global::System.Serializable]
        internal partial class OfUnmanagedMarshalClosure : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Alea.Constructs.IRType, global::System.Type, nint, global::Alea.OfUnmanagedMarshalResult> {
            internal OfUnmanagedMarshalClosure() {
            }
            /// <summary>
            /// Passes all four arguments to OfUnmanagedMarshaler.Marshal and returns its result
            /// unchanged. Unlike StructFieldUnmarshaler, it does not require a MarshaledNewObject
            /// result.
            /// </summary>
            public override global::Alea.OfUnmanagedMarshalResult Invoke(global::Alea.OfUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, global::System.Type clrType, nint buffer) {
                return global::Alea.Builders.OfUnmanagedMarshaler.Instance.Marshal(ctx, irType, clrType, buffer);
            }
        }
    }
}

namespace Alea
{
    /// <summary>
    /// Marks a property of a record whose backing field the device layout leaves out (see
    /// FieldTypeBuilder.ExcludedFieldFilter).
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class RecordExcludedFieldAttribute : System.Attribute
    {
    }
}
