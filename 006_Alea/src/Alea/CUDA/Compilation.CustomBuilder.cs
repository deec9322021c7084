/*
 * Defines the concrete cases of the abstract CustomBuilder, each pairing a reflection handle (a
 * type, method, field, property or constructor) with an object that implements the matching custom
 * builder or marshaler interface. Each case passes a fixed number from 1 to 9 to the base
 * constructor. The same number appears as the case argument of the F# CompilationMapping
 * attributes on its Item1 and Item2 properties, so F# code can read the classes as cases of one
 * union. The constructors are internal and store both arguments in readonly fields without
 * checking them, so a value is fixed once built and nulls are kept as given. The debugger
 * attributes hide the raw fields and route display through __DebugDisplay and the named proxy
 * types; CustomTypeProxy and ConstantBuilderPair are two such proxies, and they read the wrapped
 * object's internal fields directly.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using rd = System.Reflection;
using static Alea.CUDA.Builders;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        public abstract partial class CustomBuilder
        {
            /// <summary>
            /// Case 1 ties the CLR type of a constant to the ICustomConstantBuilder that handles
            /// it; in the debugger it is shown through ConstantBuilderPair, defined below.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.ConstantBuilderPair))]
            public class CustomConstantBuilder : CustomBuilder
            {
                /// <summary>
                /// Hidden from the debugger's member view, so the value shows once, through the
                /// proxy's Item1, rather than twice.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Type constantType;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomConstantBuilder constantBuilder;

                /// <summary>
                /// Passing 1 to base tags this case. Item1 and Item2 carry the same 1 as the case
                /// argument of CompilationMapping, with 0 and 1 as field positions; if a case
                /// number changes, the base argument and both attributes must change together.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomConstantBuilder(Type item1, ICustomConstantBuilder item2) : base(1)
                {
                    constantType = item1;
                    constantBuilder = item2;
                }

                /// <summary>
                /// Field position 0 makes the type the first union field and the builder the
                /// second, which is the order in which F# code matching on this case receives them.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public Type Item1 { get { return constantType; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
                public ICustomConstantBuilder Item2 { get { return constantBuilder; } }
            }

            /// <summary>
            /// Case 2 ties a reflected method to the ICustomCallBuilder used for calls to that
            /// method.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CallBuilderPair))]
            public class CustomCallBuilder : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly rd.MethodInfo callMethod;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomCallBuilder callBuilder;

                /// <summary>
                /// Tag 2 follows the same scheme as case 1: the base argument equals the case
                /// argument of both CompilationMapping attributes below.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomCallBuilder(rd.MethodInfo item1, ICustomCallBuilder item2) : base(2)
                {
                    callMethod = item1;
                    callBuilder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public rd.MethodInfo Item1 { get { return callMethod; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
                public ICustomCallBuilder Item2 { get { return callBuilder; } }
            }

            /// <summary>
            /// Case 3 pairs a field with the builder for reading it; case 4 below has the same
            /// FieldInfo shape but a setter interface and its own tag.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CustomFieldGetBuilderProxy))]
            public class CustomFieldGetBuilder : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly rd.FieldInfo field;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomFieldGetBuilder getBuilder;

                /// <summary>
                /// Tag 3; the FieldInfo and builder are stored as given, so a static or instance
                /// field is accepted alike here.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomFieldGetBuilder(rd.FieldInfo item1, ICustomFieldGetBuilder item2) : base(3)
                {
                    field = item1;
                    getBuilder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public rd.FieldInfo Item1 { get { return field; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
                public ICustomFieldGetBuilder Item2 { get { return getBuilder; } }
            }

            /// <summary>
            /// Case 4, the write counterpart of case 3, pairing a field with its
            /// ICustomFieldSetBuilder.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CustomFieldSetBuilderProxy))]
            public class CustomFieldSetBuilder : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly rd.FieldInfo field;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomFieldSetBuilder setBuilder;

                /// <summary>
                /// Tag 4 must match the case argument of the two CompilationMapping attributes that
                /// follow.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomFieldSetBuilder(rd.FieldInfo item1, ICustomFieldSetBuilder item2) : base(4)
                {
                    field = item1;
                    setBuilder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
                public rd.FieldInfo Item1 { get { return field; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
                public ICustomFieldSetBuilder Item2 { get { return setBuilder; } }
            }

            /// <summary>
            /// Case 5 pairs a property with the builder for reading it; case 6 is its write
            /// counterpart.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CustomPropertyGetBuilderProxy))]
            public class CustomPropertyGetBuilder : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly rd.PropertyInfo property;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomPropertyGetBuilder getBuilder;

                /// <summary>
                /// Tag 5; the property and its getter builder are kept in readonly fields for the
                /// life of the object.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomPropertyGetBuilder(rd.PropertyInfo item1, ICustomPropertyGetBuilder item2) : base(5)
                {
                    property = item1;
                    getBuilder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
                public rd.PropertyInfo Item1 { get { return property; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 5, 1)]
                public ICustomPropertyGetBuilder Item2 { get { return getBuilder; } }
            }

            /// <summary>
            /// Case 6 pairs a property with its ICustomPropertySetBuilder, with the same shape as
            /// case 5.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CustomPropertySetBuilderProxy))]
            public class CustomPropertySetBuilder : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly rd.PropertyInfo property;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomPropertySetBuilder setBuilder;

                /// <summary>
                /// Tag 6, repeated as the case argument on Item1 and Item2.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomPropertySetBuilder(rd.PropertyInfo item1, ICustomPropertySetBuilder item2) : base(6)
                {
                    property = item1;
                    setBuilder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
                public rd.PropertyInfo Item1 { get { return property; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 6, 1)]
                public ICustomPropertySetBuilder Item2 { get { return setBuilder; } }
            }

            /// <summary>
            /// Case 7 ties a reflected constructor to the ICustomNewObjectBuilder used when that
            /// constructor creates an object.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CustomNewObjectBuilderProxy))]
            public class CustomNewObjectBuilder : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly rd.ConstructorInfo constructor;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomNewObjectBuilder builder;

                /// <summary>
                /// Tag 7; unlike the other cases, the builder field here is named simply builder.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomNewObjectBuilder(rd.ConstructorInfo item1, ICustomNewObjectBuilder item2) : base(7)
                {
                    constructor = item1;
                    builder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
                public rd.ConstructorInfo Item1 { get { return constructor; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 7, 1)]
                public ICustomNewObjectBuilder Item2 { get { return builder; } }
            }


            /// <summary>
            /// Case 8 pairs a CLR type with the marshaler that converts values of that type to
            /// unmanaged form.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CustomToUnmanagedMarshalerProxy))]
            public class CustomToUnmanagedMarshaler : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Type type;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomToUnmanagedMarshaler marshalerBuilder;

                /// <summary>
                /// Tag 8; the type and marshaler are stored in readonly fields with no check that
                /// they agree.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomToUnmanagedMarshaler(Type item1, ICustomToUnmanagedMarshaler item2) : base(8)
                {
                    type = item1;
                    marshalerBuilder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
                public Type Item1 { get { return type; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 8, 1)]
                public ICustomToUnmanagedMarshaler Item2 { get { return marshalerBuilder; } }
            }


            /// <summary>
            /// Case 9 is the reverse of case 8: it pairs a type with the marshaler that converts
            /// from unmanaged form.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CustomBuilder.CustomFromUnmanagedMarshalerProxy))]
            public class CustomFromUnmanagedMarshaler : CustomBuilder
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Type type;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly ICustomFromUnmanagedMarshaler marshalerBuilder;

                /// <summary>
                /// Tag 9 is the highest case number in this file; its CompilationMapping attributes
                /// use 9 with field positions 0 and 1.
                /// </summary>
                [DebuggerNonUserCode]
                internal CustomFromUnmanagedMarshaler(Type item1, ICustomFromUnmanagedMarshaler item2) : base(9)
                {
                    type = item1;
                    marshalerBuilder = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
                public Type Item1 { get { return type; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 9, 1)]
                public ICustomFromUnmanagedMarshaler Item2 { get { return marshalerBuilder; } }
            }


            /// <summary>
            /// Debugger view for CustomTypeBuilder, whose fields it maps as case 0 in its
            /// CompilationMapping attributes, so it shows the type and its builder as Item1 and
            /// Item2.
            /// </summary>
            internal class CustomTypeProxy
            {
                /// <summary>
                /// Holds the inspected builder; the debugger passes it in through the constructor.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomBuilder.CustomTypeBuilder typeBuilder;

                [DebuggerNonUserCode]
                public CustomTypeProxy(CustomBuilder.CustomTypeBuilder obj) { this.typeBuilder = obj; }

                /// <summary>
                /// Case number 0 here places CustomTypeBuilder before the cases 1 to 9 defined
                /// above.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public Type Item1
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        // Reads the internal targetType field directly, so renaming that field in
                        // CustomTypeBuilder also requires changing this getter.
                        return typeBuilder.targetType;
                    }
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public ICustomTypeBuilder Item2
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        // Returns the stored builderImpl as the ICustomTypeBuilder shown as the
                        // second field.
                        return typeBuilder.builderImpl;
                    }
                }
            }


            internal partial class ConstantBuilderPair
            {
                /// <summary>
                /// The constant case being inspected; it is hidden from the view so that only the
                /// proxy's properties appear.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomBuilder.CustomConstantBuilder ConstantBuilder;

                /// <summary>
                /// Used by the DebuggerTypeProxy attribute on CustomConstantBuilder, which makes
                /// the debugger build this pair from the inspected object.
                /// </summary>
                [DebuggerNonUserCode]
                public ConstantBuilderPair(CustomBuilder.CustomConstantBuilder obj) { this.ConstantBuilder = obj; }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public Type Item1
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        // Reads constantType directly rather than through Item1, which gives the
                        // same value.
                        return ConstantBuilder.constantType;
                    }
                }
            }
        }
    }
}
