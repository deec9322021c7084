/*
 * Supplies the attributes that tell the IR module builder how .NET classes, F# records and struct
 * members map onto IR struct types, field accesses, constants and unmanaged memory. The class and
 * record type builders reflect over the CLR type and order its members by metadata token. Each
 * kept member becomes a name/IR-type pair through BuildClassFieldEntry or BuildRecordFieldEntry,
 * and an IRStructType is created from those pairs. Property and call builders then reach the same
 * fields by name, so a struct field's name must equal the name the type builder gave it. Record
 * marshaling walks the IR struct's field infos and layouts in order and relies on that order
 * matching the sorted backing fields. The small FSharpFunc subclasses at the end carry the
 * per-item logic handed to ArrayModule and SeqModule.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

using static Alea.CUDA.Common;
using static Alea.CUDA.Contexts;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Builders;

namespace Alea.CUDA.Utilities
{
    /// <summary>
    /// CompilationMapping with Module and AutoOpen make this class appear to F# code as a module
    /// that is opened automatically together with its namespace.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    public static class AttributeBuilders
    {
        /// <summary>
        /// Turns one class property carrying a ClassFieldAttribute into a (property name, IR type)
        /// pair for ClassAttribute's struct. A ClassEmbeddedArrayFieldAttribute makes the field a
        /// fixed-length IR array of the element type; for example, an int[] property with Length 8
        /// becomes an 8-element array of int's IR type. Any other ClassFieldAttribute maps the
        /// property type directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<string, IRType> BuildClassFieldEntry(IRModuleBuildingContext ctx, PropertyInfo info, ClassFieldAttribute attr)
        {
            string f = info.Name;
            ClassEmbeddedArrayFieldAttribute a = attr as ClassEmbeddedArrayFieldAttribute;
            IRType g;
            if (a != null)
            {
                ClassEmbeddedArrayFieldAttribute b = a;
                // Only array-typed properties may carry the embedded-array attribute. Otherwise
                // the message, with the property name in place of %s, goes to FailWithMessage,
                // which raises it as an exception, so the lines below never see a non-array type.
                if (!info.PropertyType.IsArray)
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FailWithMessage(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("Invalid ClassEmbeddedArrayItemFieldAttribute usage for '%s', the type is not an array")).Invoke(info.Name);

                // The IR array length comes from the attribute and not from any array instance, so
                // every object of this class gets the same fixed size.
                int c = b.Length;
                Type d = info.PropertyType.GetElementType();
                IRType e = IRTypeBuilder.Instance.Build(ctx, d);
                g = IRArrayType.Create(ctx.IRContext, e, c, null);
            }
            else
            {
                g = IRTypeBuilder.Instance.Build(ctx, info.PropertyType);
            }
            return new Tuple<string, IRType>(f, g);
        }

        /// <summary>
        /// Turns one record backing field into a (property name, IR type) pair and clears
        /// isImmutable when the field cannot be treated as read-only. The same FSharpRef is shared
        /// by all fields of the record, so one mutable field is enough to make RecordAttribute use
        /// the non-immutable qualifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<string, IRType> BuildRecordFieldEntry(IRModuleBuildingContext ctx, Type clrType, FSharpRef<bool> isImmutable, FieldInfo info)
        {
            // Fields reach here only through BackingFieldFilter, so their names end in '@'.
            // Dropping that last character gives the property name, e.g. 'X@' becomes 'X', and
            // that name is also the IR struct field name the property builders look up.
            string propertyName = info.Name.Substring(0, info.Name.Length - 1);
            Type fieldType = info.FieldType;
            IRType irType;
            if (fieldType.IsArray)
            {
                // An array field always marks the record as not immutable, whether or not its
                // property has a setter.
                isImmutable.contents = false;
                // The property must carry exactly one RecordEmbeddedArrayFieldAttribute, inherited
                // ones included, because the array length can only come from it. Zero or several
                // raise an exception with a message from the string table.
                object[] attrs = clrType.GetProperty(propertyName).GetCustomAttributes(typeof(RecordEmbeddedArrayFieldAttribute), true);
                if (attrs.Length != 1)
                    throw new Exception(Resources2.StringTable.GetString2(2638));

                RecordEmbeddedArrayFieldAttribute attr = (RecordEmbeddedArrayFieldAttribute)attrs[0];
                int length = attr.Length;
                Type elementType = fieldType.GetElementType();
                IRType irElementType = IRTypeBuilder.Instance.Build(ctx, elementType);
                irType = IRArrayType.Create(ctx.IRContext, irElementType, length, null);
            }
            else
            {
                // GetSetMethod without arguments returns only a public setter, so a property with
                // a non-public setter or no setter leaves isImmutable as it was.
                MethodInfo setter = clrType.GetProperty(propertyName).GetSetMethod();
                if (setter != null)
                    isImmutable.contents = false;
                irType = IRTypeBuilder.Instance.Build(ctx, fieldType);
            }
            return new Tuple<string, IRType>(propertyName, irType);
        }

        /// <summary>
        /// The attribute defines a T[] marshalling, mapping it to a struct field of type T[]
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class StructEmbeddedArrayFieldAttribute : Attribute, ICustomStructOrUnionFieldTypeBuilder
        {
            /// <summary>
            /// Element count of the fixed-size IR array produced for the marked field.
            /// </summary>
            internal int length;

            public StructEmbeddedArrayFieldAttribute(int length)
            {
                this.length = length;
            }

            /// <summary>
            /// Builds the IR type of the field's declared CLR type and wraps it in an IR array of
            /// length elements; for example, length 16 on a field of type float gives a 16-element
            /// array of float's IR type. It always returns Some.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRType> ICustomStructOrUnionFieldTypeBuilder.Build(IRModuleBuildingContext ctx, FieldInfo info)
            {
                IRType t = IRTypeBuilder.Instance.Build(ctx, info.FieldType);
                return FSharpOption<IRType>.Some(IRArrayType.Create(ctx.IRContext, t, length, null));
            }
        }

        /// <summary>
        /// The attribute marks a property that maps to a struct field, constructed as an array, for <see cref="StructEmbeddedArrayFieldAttribute"/>
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class StructEmbeddedArrayItemAttribute : Attribute, ICustomPropertySetBuilder, ICustomPropertyGetBuilder
        {
            /// <summary>
            /// Name of the IR struct field that holds the array; it need not match the property
            /// name.
            /// </summary>
            internal string fieldName;

            public StructEmbeddedArrayItemAttribute(string fieldName)
            {
                this.fieldName = fieldName;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
            {
                // The list has exactly one element when its TailOrNull is non-null but that tail's
                // own TailOrNull is null. So this branch handles only an instance access with a
                // single index argument; static access, or zero or several arguments, returns
                // None.
                if (irObject != null && irParams.TailOrNull != null && irParams.TailOrNull.TailOrNull == null)
                {
                    var x = irObject.Value;
                    var y = irParams.HeadOrDefault;
                    // The named array field is read out of the struct first, then the element at
                    // the index is taken from it.
                    var z = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, fieldName);
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementGet(ctx, z, y));
                }
                return null;
            }

            /// <summary>
            /// Indexed set with the same single-argument rule as the getter: it reads the named
            /// array field, stores irValue at the given index through BuildArrayElementSet, and
            /// returns the value that call produces.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertySetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                if (irObject != null && irParams.TailOrNull != null && irParams.TailOrNull.TailOrNull == null)
                {
                    var x = irObject.Value;
                    var y = irParams.HeadOrDefault;
                    var z = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, fieldName);
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildArrayElementSet(ctx, z, y, irValue));
                }
                return null;
            }
            
        }
        
        /// <summary>
        /// The attribute marks a property that maps to a struct field, constructed as an array, for <see cref="StructEmbeddedArrayFieldAttribute"/>
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class StructEmbeddedArrayPropertyAttribute : Attribute, ICustomPropertyGetBuilder
        {
            /// <summary>
            /// Name of the struct field that the getter returns whole.
            /// </summary>
            internal string fieldName;

            public StructEmbeddedArrayPropertyAttribute(string fieldName)
            {
                this.fieldName = fieldName;
            }
            
            /// <summary>
            /// Only a non-indexed instance get (empty parameter list) is handled. It returns the
            /// entire array-valued struct field named by fieldName rather than one element. This
            /// attribute implements no set builder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;                
                    var z = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, fieldName);
                    return FSharpOption<IRValue>.Some(z);
                }
                return null;
            }

        }

        /// <summary>
        /// The attribute maps a byte* field of a struct to a property of ptr type
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class StructPointerPropertyAttribute : Attribute, ICustomCallBuilder, ICustomPropertySetBuilder, ICustomPropertyGetBuilder
        {
            /// <summary>
            /// Name of the struct field that stores the pointer as an integer.
            /// </summary>
            internal string fieldName;

            public StructPointerPropertyAttribute(string fieldName)
            {
                this.fieldName = fieldName;
            }

            /// <summary>
            /// Reads the integer-typed struct field and converts it with BuildIntToPtr to the IR
            /// type built from the property's CLR type. Only non-indexed instance gets are handled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    var y = IRTypeBuilder.Instance.Build(ctx, info.PropertyType);
                    var z = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, fieldName);
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildIntToPtr(ctx, z, y));
                }
                return null;
            }
            
            /// <summary>
            /// The reverse of the getter. The integer type is taken from the struct's own
            /// definition of fieldName, so the pointer value is converted to exactly that field's
            /// IR type before BuildStructFieldSet stores it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertySetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    var y = x.Type.Struct.FieldInfo(fieldName).fieldType;
                    var z = IRCommonInstructionBuilder.Instance.BuildPtrToInt(ctx, irValue, y);
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, x, fieldName, z));
                }
                return null;
            }

            /// <summary>
            /// Lets methods act as the pointer accessors. With an instance and no arguments it
            /// behaves like the getter and uses the method's return type as the pointer type. With
            /// exactly one argument it behaves like the setter and stores that argument. Static
            /// calls, and calls with two or more arguments, return None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> irParams)
            {
                if (irObject != null)
                {
                    if (irParams.TailOrNull == null)
                    {
                        var x = irObject.Value;
                        var y = IRTypeBuilder.Instance.Build(ctx, info.ReturnType);
                        var z = IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, fieldName);
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildIntToPtr(ctx, z, y));
                    }
                    // This point is reached only with a non-empty list, so a null tail-of-tail
                    // here means exactly one argument.
                    if (irParams.TailOrNull.TailOrNull == null)
                    {
                        var x = irObject.Value;
                        var y = x.Type.Struct.FieldInfo(fieldName).fieldType;
                        var z = IRCommonInstructionBuilder.Instance.BuildPtrToInt(ctx, irParams.HeadOrDefault, y);
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, x, fieldName, z));
                    }
                }
                return null;
            }
            
        }

        /// <summary>
        /// The attribute to add a field to a .NET class, and expose it to the CUDA kernel as 
        /// a field of the class. This attribute can only be used for the class properties.
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class ClassFieldAttribute : Attribute, ICustomPropertySetBuilder, ICustomPropertyGetBuilder
        {
            /// <summary>
            /// Reads the struct field whose name is the property name, which matches the names
            /// BuildClassFieldEntry gives the struct fields. Only non-indexed instance access is
            /// handled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, info.Name));
                }
                return null;
            }

            /// <summary>
            /// Stores irValue into the struct field named after the property, under the same
            /// non-indexed instance rule as the getter.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertySetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, x, info.Name, irValue));
                }
                return null;
            }
        }

        /// <summary>
        /// The attribute defines a T[] marshalling, mapping it to a struct field of an embedded array type
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class ClassEmbeddedArrayFieldAttribute : ClassFieldAttribute, ICustomPropertyGetBuilder
        {
            /// <summary>
            /// Fixed element count that BuildClassFieldEntry uses for the embedded IR array.
            /// </summary>
            internal int length;

            public ClassEmbeddedArrayFieldAttribute(int length)
            {
                this.length = length;
            }

            public int Length { [MethodImpl(MethodImplOptions.NoInlining)] get { return length; } }
            
            /// <summary>
            /// Returns the whole embedded array field, looked up by property name. Setting goes
            /// through the ClassFieldAttribute implementation, which writes the whole field by the
            /// same name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, info.Name));
                }
                return null;
            }

        }

        /// <summary>
        /// The attribute builder for the .NET class tyes
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class ClassAttribute : Attribute, ICustomNewObjectBuilder, ICustomTypeBuilder
        {       
            /// <summary>
            /// Builds the IR struct for a class. Alignment comes from a single AlignAttribute when
            /// present and is Natural otherwise. Public properties are sorted by metadata token,
            /// and only those carrying exactly one ClassFieldAttribute (a subclass counts,
            /// inherited ones included) become fields, in that order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, Type clrType)
            {
                IRStructOrUnionAlignmentKind align;
                object[] attrs = clrType.GetCustomAttributes(typeof(AlignAttribute), true);
                // No AlignAttribute, or more than one, falls back to Natural alignment rather than
                // picking one of them.
                if (attrs != null && attrs.Length == 1)
                {
                    var _attr = attrs[0];
                    AlignAttribute attr = _attr as AlignAttribute;
                    if (attr != null)
                    {
                        AlignAttribute b =  attr;
                        align = IRStructOrUnionAlignmentKind.NewSpecified(b.Alignment);
                    }
                    else
                    {
                        align = IRStructOrUnionAlignmentKind.Natural;
                    }
                }
                else
                {
                    align = IRStructOrUnionAlignmentKind.Natural;
                }
                
                PropertyInfo[] clrProperties = clrType.GetProperties();
                PropertyInfo[] s;

                // GetProperties returns only public properties, so non-public ones never become
                // fields. A null result is treated as an empty array.
                if (clrProperties != null)
                    s = clrProperties;
                else
                    s = new PropertyInfo[] {};

                PropertyInfo[] clrSortedProperties = s;
                
                FSharpFunc<PropertyInfo, int> byMetaTokenFunc = new PropertyTokenSelector();
                // Sorting before filtering keeps the fields in metadata-token order, which the
                // type's metadata fixes, instead of the order reflection happens to return. The IR
                // field order, and so the layout, follows it.
                var a2 = ArrayModule.Choose(new ClassFieldFilter(), ArrayModule.SortBy(byMetaTokenFunc, clrSortedProperties));
                Tuple<PropertyInfo, ClassFieldAttribute>[] clrFields;
                if (a2 != null)
                    clrFields = a2;
                else
                    throw new ArgumentNullException("clrFields");
                
                int length = clrFields.Length;
                Tuple<string, IRType>[] irFields = new Tuple<string, IRType>[length];
                // Each kept property becomes one struct field in the same position, so irFields
                // has exactly as many entries as clrFields.
                for (int i = 0; i <= length - 1; i++)
                {
                    var clrField = clrFields[i];
                    irFields[i] = BuildClassFieldEntry(ctx, clrField.Item1, clrField.Item2);
                }

                IRStructOrUnionBuildingParam structBuilderParams = IRStructOrUnionBuildingParam.Create(irFields, FSharpOption<IRStructOrUnionAlignmentKind>.Some(align), null);
                // Class structs get an unqualified reference hint in the generic address space,
                // while records choose their qualifier from isImmutable.
                return FSharpOption<IRType>.Some(new IRStructType(ctx.IRContext, structBuilderParams, FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(new TypeQualifier(false, false), AddressSpace.Generic))));
            }
            
            /// <summary>
            /// Only parameterless construction is handled. It allocates storage for the class's
            /// struct type with BuildAlloca and returns a reference to it. Any constructor
            /// arguments make it return None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomNewObjectBuilder.Build(IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                if (irParams.TailOrNull == null)
                {
                    var x = IRCommonInstructionBuilder.Instance.BuildAlloca(ctx, irType, null, null);
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildReference(ctx, x, null));
                }
                return null;
            }
        }

        /// <summary>
        /// Choose callback for ClassAttribute. It pairs a property with its ClassFieldAttribute,
        /// looked up with inheritance, when there is exactly one. Properties with none return None
        /// and are dropped.
        /// </summary>
        [Serializable]
        internal class ClassFieldFilter : FSharpFunc<PropertyInfo, FSharpOption<Tuple<PropertyInfo, ClassFieldAttribute>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ClassFieldFilter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Tuple<PropertyInfo, ClassFieldAttribute>> Invoke(PropertyInfo info)
            {
                object[] attrs = info.GetCustomAttributes(typeof(ClassFieldAttribute), true);
                if (attrs.Length == 1)
                {
                    ClassFieldAttribute a = (ClassFieldAttribute)attrs[0];
                    return FSharpOption<Tuple<PropertyInfo, ClassFieldAttribute>>.Some(new Tuple<PropertyInfo, ClassFieldAttribute>(info, a));
                }
                return null;
            }
        }

        /// <summary>
        /// Sort key for properties: the metadata token, which gives ClassAttribute a fixed field
        /// order.
        /// </summary>
        [Serializable]
        internal class PropertyTokenSelector : FSharpFunc<PropertyInfo, int>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertyTokenSelector()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int Invoke(PropertyInfo info)
            {
                return info.MetadataToken;
            }
        }

        /// <summary>
        /// Continuation for the printf-style formatting in BuildClassFieldEntry. It receives the
        /// finished message and raises it through FailWith, so it never returns normally.
        /// </summary>
        [Serializable]
        internal class FailWithMessage : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FailWithMessage()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                return Operators.FailWith<Unit>(message);
            }
        }

        /// <summary>
        /// The attribute maps a T[] property of a record to a struct field of an embedded array type
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class RecordEmbeddedArrayFieldAttribute : Attribute, ICustomPropertyGetBuilder
        {
            /// <summary>
            /// Element count of the embedded array; BuildRecordFieldEntry reads it through Length.
            /// </summary>
            internal int length;

            public RecordEmbeddedArrayFieldAttribute(int length)
            {
                this.length = length;
            }

            public int Length { [MethodImpl(MethodImplOptions.NoInlining)] get { return length; } }

            /// <summary>
            /// Reads the whole embedded array field by property name, the same name
            /// BuildRecordFieldEntry gives it. Only non-indexed instance gets are handled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
            {
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, info.Name));
                }
                return null;
            }
        }
        
        /// <summary>
        /// The attribute builder for the .NET record types.
        /// The F# record field names need to match the CUDA struct field names,
        /// and the types also need to be compatible.
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class RecordAttribute : Attribute, ICustomTypeBuilder, ICustomConstantBuilder, ICustomPropertyGetBuilder, ICustomPropertySetBuilder, ICustomToUnmanagedMarshaler, ICustomFromUnmanagedMarshaler
        {
            /// <summary>
            /// Builds the IR struct for a record from its backing fields in clrFieldInfos order,
            /// turning each one into a field with BuildRecordFieldEntry. isImmutable starts true
            /// and is cleared by any array field or any property with a public setter. Alignment
            /// follows the same single-AlignAttribute rule as ClassAttribute.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, Type clrType)
            {
                object[] attrs = clrType.GetCustomAttributes(typeof(AlignAttribute), true);
                IRStructOrUnionAlignmentKind align;
                if (attrs != null && attrs.Length == 1)
                {
                    object _attr = attrs[0];
                    AlignAttribute attr = _attr as AlignAttribute;
                    if (attr != null)
                    {
                        AlignAttribute b = attr;
                        align = IRStructOrUnionAlignmentKind.NewSpecified(b.Alignment);
                    }
                    else
                    {
                        align = IRStructOrUnionAlignmentKind.Natural;
                    }
                }
                else
                {
                    align = IRStructOrUnionAlignmentKind.Natural;
                }
                
                FieldInfo[] clrFields = this.clrFieldInfos(clrType);
                FSharpRef<bool> isImmutable = new FSharpRef<bool>(true);

                FieldInfo[] s;
                if (clrFields != null)
                    s = clrFields;
                else
                    throw new ArgumentNullException("clrFields");
                
                int x = s.Length;
                Tuple<string, IRType>[] y = new Tuple<string, IRType>[x];
                for (int i = 0; i <= x - 1; i++)
                {
                    y[i] = BuildRecordFieldEntry(ctx, clrType, isImmutable, s[i]);
                }
                Tuple<string, IRType>[] fields = y;
                IRStructOrUnionBuildingParam @params = IRStructOrUnionBuildingParam.Create(fields, FSharpOption<IRStructOrUnionAlignmentKind>.Some(align), null);
                TypeQualifier q;
                // The reference hint gets TypeQualifier(true, false) only when no field cleared
                // isImmutable, and TypeQualifier(false, false) otherwise.
                if (isImmutable.contents)
                {
                    q = new TypeQualifier(true, false);
                }
                else
                {
                    q = new TypeQualifier(false, false);
                }
                TypeQualifier q_ = q;
                IRContext p = ctx.IRContext;
                // Only this hint's address space is used: the returned hint pairs the computed
                // qualifier with Generic.
                IRRefTypeHint x_ = new IRRefTypeHint(new TypeQualifier(false, false), AddressSpace.Generic);
                FSharpOption<IRRefTypeHint> hint = FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(q_, x_.addressSpace2));
                return FSharpOption<IRType>.Some(new IRStructType(p, @params, hint));
            }

            /// <summary>
            /// Builds a constant struct from a record instance. For each IR struct field, in IR
            /// order, StructFieldConstantBuilder reads the CLR property of the same name and builds
            /// a constant of that field's IR type. The struct value is then rewrapped so its
            /// properties carry clrObject in the first slot and keep the default's other two slots.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object clrObject)
            {
                Type clrType = clrObject.GetType();
                IRStructFieldInfo[] irFieldInfos = irType.Struct.FieldInfos;
                FSharpList<IRValue> irConstants = SeqModule.ToList<IRValue>(SeqModule.Map<IRStructFieldInfo, IRValue>(new StructFieldConstantBuilder(ctx, clrObject, clrType), irFieldInfos));
                IRValue s = IRCommonInstructionBuilder.Instance.BuildStructValue(ctx, irType, irConstants);
                nint a = s.LLVM;
                IRType b = s.Type;
                IRValueProperties p = IRValueProperties.Default;
                return FSharpOption<IRValue>.Some(new IRValue(a, b, new IRValueProperties(FSharpOption<object>.Some(clrObject), p.ExprOption, p.ExtraOption)));
            }
            
            /// <summary>
            /// Accessor a property as if it is a native struct field
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
            {
                string fieldName = info.Name;
                // Besides an instance and no index arguments, the property is handled only when
                // the struct has a field of that name; otherwise the method returns None.
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    if (x.Type.Struct.HasField(fieldName))
                    {
                        string f = fieldName;
                        x = irObject.Value;
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, x, f));
                    }
                }
                return null;
            }

            /// <summary>
            /// Accessor a property as if it is a native struct field
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomPropertySetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                string fieldName = info.Name;
                // Same guards as the getter: an instance, no index arguments, and a struct field
                // named after the property; otherwise the method returns None.
                if (irObject != null && irParams.TailOrNull == null)
                {
                    var x = irObject.Value;
                    if (x.Type.Struct.HasField(fieldName))
                    {
                        string f = fieldName;
                        x = irObject.Value;
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, x, f, irValue));
                    }
                }
                return null;
            }

            /// <summary>
            /// Writes a record instance into unmanaged memory. Field infos and layouts are walked
            /// in pairs, which ArrayModule.Iterate2 requires to be of equal length, and
            /// FieldMarshalAction writes each property value at its field's byte offset. It always
            /// returns Some.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(IRType irType, object clrObject, nint buffer)
            {
                Type clrType = clrObject.GetType();
                var irFieldInfos = irType.Struct.FieldInfos;
                var irFieldLayouts = irType.Struct.FieldLayouts;
                ArrayModule.Iterate2<IRStructFieldInfo, IRStructFieldLayout>(new FieldMarshalAction(clrObject, buffer, clrType), irFieldInfos, irFieldLayouts);
                return FSharpOption<Unit>.Some(null);
            }

            /// <summary>
            /// Rebuilds a record from unmanaged memory. The backing fields, sorted as in the type
            /// builder, give the constructor's parameter types. The constructor whose parameter
            /// types match that list exactly is then called with the read values, so backing-field
            /// order, IR field order and constructor parameter order must agree.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<object> ICustomFromUnmanagedMarshaler.Marshal(IRType irType, Type clrType, nint buffer)
            {
                RecordAttribute t = this;
                IRStructFieldLayout[] irFieldLayouts;
                IRStructFieldInfo[] irFieldInfos;
                FieldInfo[] clrFieldInfos;
                int n;

                irFieldLayouts = irType.Struct.FieldLayouts;
                irFieldInfos = irType.Struct.FieldInfos;
                clrFieldInfos = t.clrFieldInfos(clrType);
                if (clrFieldInfos != null)
                {
                    FieldInfo[] x = clrFieldInfos;
                    n = x.Length;
                }
                else
                {
                    throw new ArgumentNullException("clrFieldInfos");
                }

                Type[] j;
                int _n = n;
                Type[] y = new Type[_n];
                for (var i = 0; i <= _n - 1; i++)
                {
                    y[i] = clrFieldInfos[i].FieldType;
                }
                j = y;
                 
                // The capacity only sizes the list; FieldUnmarshalAction appends the values in
                // index order.
                var clrFields = new List<object>(irFieldLayouts.Length);
                // IterateIndexed2 requires j and irFieldLayouts to have equal length. For a record
                // with three fields it calls the action for i = 0, 1 and 2, pairing each
                // backing-field type with the layout at the same index.
                ArrayModule.IterateIndexed2<Type, IRStructFieldLayout>(new FieldUnmarshalAction(buffer, irFieldInfos, clrFields), j, irFieldLayouts);
                var clrTypeRecordCtor = clrType.GetConstructor(j);
                var clrObject = clrTypeRecordCtor.Invoke(clrFields.ToArray());
                return FSharpOption<object>.Some(clrObject);
            }

            /// <summary>
            /// Lists a record's backing fields: all instance fields, public or not, are filtered by
            /// BackingFieldFilter and then sorted by metadata token. Both the type builder and the
            /// unmarshaler call this, which keeps their field order identical.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldInfo[] clrFieldInfos(Type clrType)
            {
                FSharpFunc<FieldInfo, int> by = new FieldTokenSelector();
                return ArrayModule.SortBy(by, ArrayModule.Choose(new BackingFieldFilter(clrType), clrType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)));
            }
        }

        /// <summary>
        /// Map callback for the constant builder; it holds the context, the record instance and its
        /// CLR type for use on each IR field.
        /// </summary>
        [Serializable]
        internal class StructFieldConstantBuilder : FSharpFunc<IRStructFieldInfo, IRValue>
        {
            public IRModuleBuildingContext ctx;
            public object clrObject;
            public Type clrType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StructFieldConstantBuilder(IRModuleBuildingContext ctx, object clrObject, Type clrType)
            {
                this.ctx = ctx;
                this.clrObject = clrObject;
                this.clrType = clrType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRValue Invoke(IRStructFieldInfo irFieldInfo)
            {
                // The IR field name is used as the CLR property name. The value is read through
                // that property's public getter with no arguments and then turned into a constant
                // of the IR field type.
                object clrFieldValue = clrType.GetProperty(irFieldInfo.name).GetGetMethod().Invoke(clrObject, new object[0]);
                return IRConstantBuilder.Instance.Build<object>(ctx, irFieldInfo.fieldType, clrFieldValue);
            }
        }

        /// <summary>
        /// Per-field step of the to-unmanaged marshaler; it holds the record instance, the base
        /// buffer and the CLR type.
        /// </summary>
        [Serializable]
        internal class FieldMarshalAction : OptimizedClosures.FSharpFunc<IRStructFieldInfo, IRStructFieldLayout, Unit>
        {
            public object clrObject;
            public nint buffer;
            public Type clrType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldMarshalAction(object clrObject, nint buffer, Type clrType)
            {
                this.clrObject = clrObject;
                this.buffer = buffer;
                this.clrType = clrType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IRStructFieldInfo irFieldInfo, IRStructFieldLayout irFieldLayout)
            {
                object clrFieldValue = clrType.GetProperty(irFieldInfo.name).GetGetMethod().Invoke(clrObject, new object[0]);
                // Each field is written at the base address plus its layout offset; for example, a
                // field at byteOffset 8 in a buffer starting at 1000 is written at 1008.
                // ToUnmanagedMarshaler then writes the value according to the field's IR type.
                nint fieldBuffer = buffer + irFieldLayout.byteOffset;
                ToUnmanagedMarshaler.Instance.Marshal<object>(irFieldInfo.fieldType, clrFieldValue, fieldBuffer);
                return null;
            }
        }

        /// <summary>
        /// Per-field step of the from-unmanaged marshaler. clrFields is the shared list that
        /// receives the values in call order.
        /// </summary>
        [Serializable]
        internal class FieldUnmarshalAction : OptimizedClosures.FSharpFunc<int, Type, IRStructFieldLayout, Unit>
        {
            public nint buffer;
            public IRStructFieldInfo[] irFieldInfos;
            public List<object> clrFields;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldUnmarshalAction(nint buffer, IRStructFieldInfo[] irFieldInfos, List<object> clrFields)
            {
                this.buffer = buffer;
                this.irFieldInfos = irFieldInfos;
                this.clrFields = clrFields;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(int i, Type clrFieldType, IRStructFieldLayout irFieldLayout)
            {
                // Index i picks the IR field type from irFieldInfos, while the CLR target type and
                // the layout come from the iterated arrays. Reading uses the same base-plus-offset
                // addressing as FieldMarshalAction.
                nint fieldBuffer = buffer + irFieldLayout.byteOffset;
                clrFields.Add(FromUnmanagedMarshaler.Instance.Marshal(irFieldInfos[i].fieldType, clrFieldType, fieldBuffer));
                return null;
            }
        }

        /// <summary>
        /// Sort key for backing fields: the metadata token, which gives records a fixed field
        /// order.
        /// </summary>
        [Serializable]
        internal class FieldTokenSelector : FSharpFunc<FieldInfo, int>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldTokenSelector()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int Invoke(FieldInfo info)
            {
                return info.MetadataToken;
            }
        }

        /// <summary>
        /// Choose callback that keeps record backing fields. A kept field's name ends in '@', and
        /// the property found by dropping that character does not itself carry RecordAttribute. All
        /// other fields return None.
        /// </summary>
        [Serializable]
        internal class BackingFieldFilter : FSharpFunc<FieldInfo, FSharpOption<FieldInfo>>
        {
            public Type clrType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BackingFieldFilter(Type clrType)
            {
                this.clrType = clrType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<FieldInfo> Invoke(FieldInfo clrFieldInfo)
            {
                if (clrFieldInfo.Name.EndsWith("@"))
                {
                    string propertyName = clrFieldInfo.Name.Substring(0, clrFieldInfo.Name.Length - 1);
                    PropertyInfo clrPropertyInfo = clrType.GetProperty(propertyName);
                    // Passing false means only attributes declared directly on the property are
                    // checked, not inherited ones.
                    object[] clrPropertyAttrs = clrPropertyInfo.GetCustomAttributes(typeof(RecordAttribute), false);
                    if (clrPropertyAttrs == null || clrPropertyAttrs.Length == 0)
                    {
                        return FSharpOption<FieldInfo>.Some(clrFieldInfo);
                    }
                    return null;
                }
                return null;
            }
        }
    }
}
