/*
 * Gives the compiler's custom builder registry its reset and registration entry points, plus small
 * tuple-like views over individual custom builders. BuilderRegistry.ClearBuilders empties the
 * custom builder tables of ten shared Builders singletons. It then re-registers entries from the
 * Overrides lists into six of those tables and forces each table's activation value.
 * Reset(builders) follows that with RegisterBuilders, which hands each supplied CustomBuilder to
 * CustomBuilderApplier in list order. The proxy classes wrap one builder object each and expose
 * its key and its builder interface as Item1 and Item2.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        public abstract partial class CustomBuilder
        {
            internal partial class ConstantBuilderPair
            {
                /// <summary>
                /// Completes the pair shape for a constant builder: Item2 reads the builder
                /// interface held by the wrapped ConstantBuilder object.
                /// </summary>
                public Builders.ICustomConstantBuilder Item2
                {
                    get { return ConstantBuilder.constantBuilder; }
                }
            }

            /// <summary>
            /// Tuple-like view of a custom call builder: Item1 is the method being handled and
            /// Item2 is the builder for it.
            /// </summary>
            internal class CallBuilderPair
            {
                /// <summary>
                /// Hidden in the debugger so a watch window shows only the Item1 and Item2 pair,
                /// not the wrapped object as well.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomCallBuilder CallBuilder;

                public CallBuilderPair(CustomCallBuilder obj)
                {
                    CallBuilder = obj;
                }

                public MethodInfo Item1
                {
                    get { return CallBuilder.callMethod; }
                }

                public Builders.ICustomCallBuilder Item2
                {
                    get { return CallBuilder.callBuilder; }
                }
            }

            /// <summary>
            /// Field-read view: Item1 is the field and Item2 is the get builder registered for it.
            /// </summary>
            internal class CustomFieldGetBuilderProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomFieldGetBuilder FieldGetBuilder;

                public CustomFieldGetBuilderProxy(CustomFieldGetBuilder obj)
                {
                    FieldGetBuilder = obj;
                }

                public FieldInfo Item1
                {
                    get { return FieldGetBuilder.field; }
                }

                public Builders.ICustomFieldGetBuilder Item2
                {
                    get { return FieldGetBuilder.getBuilder; }
                }
            }

            /// <summary>
            /// Field-write view, shaped like the field-read view but exposing the set builder as
            /// Item2.
            /// </summary>
            internal class CustomFieldSetBuilderProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomFieldSetBuilder FieldSetBuilder;

                public CustomFieldSetBuilderProxy(CustomFieldSetBuilder obj)
                {
                    FieldSetBuilder = obj;
                }

                public FieldInfo Item1
                {
                    get { return FieldSetBuilder.field; }
                }

                public Builders.ICustomFieldSetBuilder Item2
                {
                    get { return FieldSetBuilder.setBuilder; }
                }
            }

            /// <summary>
            /// Property-read view: Item1 is the property and Item2 is its get builder.
            /// </summary>
            internal class CustomPropertyGetBuilderProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomPropertyGetBuilder PropertyGetBuilder;

                public CustomPropertyGetBuilderProxy(CustomPropertyGetBuilder obj)
                {
                    PropertyGetBuilder = obj;
                }

                public PropertyInfo Item1
                {
                    get { return PropertyGetBuilder.property; }
                }

                public Builders.ICustomPropertyGetBuilder Item2
                {
                    get { return PropertyGetBuilder.getBuilder; }
                }
            }

            /// <summary>
            /// Property-write view: Item1 is the property and Item2 is its set builder.
            /// </summary>
            internal class CustomPropertySetBuilderProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomPropertySetBuilder PropertySetBuilder;

                public CustomPropertySetBuilderProxy(CustomPropertySetBuilder obj)
                {
                    PropertySetBuilder = obj;
                }

                public PropertyInfo Item1
                {
                    get { return PropertySetBuilder.property; }
                }

                public Builders.ICustomPropertySetBuilder Item2
                {
                    get { return PropertySetBuilder.setBuilder; }
                }
            }

            /// <summary>
            /// Object-construction view keyed by ConstructorInfo rather than by Type.
            /// </summary>
            internal class CustomNewObjectBuilderProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomNewObjectBuilder NewObjectBuilder;

                public CustomNewObjectBuilderProxy(CustomNewObjectBuilder obj)
                {
                    NewObjectBuilder = obj;
                }

                public ConstructorInfo Item1
                {
                    get { return NewObjectBuilder.constructor; }
                }

                public Builders.ICustomNewObjectBuilder Item2
                {
                    get { return NewObjectBuilder.builder; }
                }
            }

            /// <summary>
            /// Marshaler view for the managed-to-unmanaged direction: Item1 is the marshaled Type
            /// and Item2 is its marshaler builder.
            /// </summary>
            internal class CustomToUnmanagedMarshalerProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomToUnmanagedMarshaler ToUnmanagedMarshaler;

                public CustomToUnmanagedMarshalerProxy(CustomToUnmanagedMarshaler obj)
                {
                    ToUnmanagedMarshaler = obj;
                }

                public Type Item1
                {
                    get { return ToUnmanagedMarshaler.type; }
                }

                public Builders.ICustomToUnmanagedMarshaler Item2
                {
                    get { return ToUnmanagedMarshaler.marshalerBuilder; }
                }
            }

            /// <summary>
            /// Marshaler view for the unmanaged-to-managed direction, keyed by Type like the one
            /// above.
            /// </summary>
            internal class CustomFromUnmanagedMarshalerProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CustomFromUnmanagedMarshaler FromUnmanagedMarshaler;

                public CustomFromUnmanagedMarshalerProxy(CustomFromUnmanagedMarshaler obj)
                {
                    FromUnmanagedMarshaler = obj;
                }

                public Type Item1
                {
                    get { return FromUnmanagedMarshaler.type; }
                }

                public Builders.ICustomFromUnmanagedMarshaler Item2
                {
                    get { return FromUnmanagedMarshaler.marshalerBuilder; }
                }
            }
        }

        /// <summary>
        /// Entry point for changing the shared builder tables. Instances hold no fields of their
        /// own, so every call acts on the Builders singletons.
        /// </summary>
        [Serializable]
        [Sealed]
        public sealed class BuilderRegistry
        {
            /// <summary>
            /// The single registry instance returned by Instance. It is assigned outside this
            /// class, and it must be assigned before InitializedCount reaches 1.
            /// </summary>
            internal static BuilderRegistry Shared;
            /// <summary>
            /// Initialization guard. Instance refuses to return Shared until this is at least 1.
            /// </summary>
            internal static int InitializedCount;

            /// <summary>
            /// The static constructor only resets the setup flag to 0. It neither creates Shared
            /// nor raises InitializedCount.
            /// </summary>
            static BuilderRegistry()
            {
                CudaCompilationSetup.CompilationSetup.SetupFlag = 0;
            }

            public static BuilderRegistry Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // While the count is still 0, for example when Instance is read before static
                    // setup has run, the FSharp.Core static-initialization failure helper runs
                    // instead of returning a null Shared.
                    if (InitializedCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return Shared;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Reset()
            {
                // Calling this overload is the same as calling Reset with an empty list: the
                // tables are cleared and re-seeded, and nothing else is added.
                this.ClearBuilders();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Reset(FSharpList<CustomBuilder> builders)
            {
                // Clearing must come first. If the order were reversed, the builders just
                // registered would be wiped out.
                this.ClearBuilders();
                this.RegisterBuilders(builders);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Ping()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ClearBuilders()
            {
                // Takes a local reference to each singleton so the clearing, seeding and
                // activation steps below all work on the same ten objects.
                Builders.OverloadableBuilder<Type, Builders.ICustomTypeBuilder> typeBuilder = Builders.IRTypeBuilder.Instance;
                Builders.OverloadableBuilder<Type, Builders.ICustomConstantBuilder> constantBuilder = Builders.IRConstantBuilder.Instance;
                Builders.OverloadableBuilder<MethodInfo, Builders.ICustomCallBuilder> callBuilder = Builders.IRCallBuilder.Instance;
                Builders.OverloadableBuilder<PropertyInfo, Builders.ICustomPropertyGetBuilder> propertyGetBuilder = Builders.IRPropertyGetBuilder.Instance;
                Builders.OverloadableBuilder<PropertyInfo, Builders.ICustomPropertySetBuilder> propertySetBuilder = Builders.IRPropertySetBuilder.Instance;
                Builders.OverloadableBuilder<FieldInfo, Builders.ICustomFieldGetBuilder> fieldGetBuilder = Builders.IRFieldGetBuilder.Instance;
                Builders.OverloadableBuilder<FieldInfo, Builders.ICustomFieldSetBuilder> fieldSetBuilder = Builders.IRFieldSetBuilder.Instance;
                Builders.OverloadableBuilder<ConstructorInfo, Builders.ICustomNewObjectBuilder> newObjectBuilder = Builders.IRNewObjectBuilder.Instance;
                Builders.OverloadableBuilder<Type, Builders.ICustomToUnmanagedMarshaler> toUnmanaged = Builders.ToUnmanagedMarshaler.Instance;
                Builders.OverloadableBuilder<Type, Builders.ICustomFromUnmanagedMarshaler> fromUnmanaged = Builders.FromUnmanagedMarshaler.Instance;

                // Empties every custom table, including any builders added by an earlier
                // RegisterBuilders call. Without this step, a second reset would stack new entries
                // on top of the old ones.
                typeBuilder.customBuilders.Clear();
                constantBuilder.customBuilders.Clear();
                callBuilder.customBuilders.Clear();
                propertyGetBuilder.customBuilders.Clear();
                propertySetBuilder.customBuilders.Clear();
                fieldGetBuilder.customBuilders.Clear();
                fieldSetBuilder.customBuilders.Clear();
                newObjectBuilder.customBuilders.Clear();
                toUnmanaged.customBuilders.Clear();
                fromUnmanaged.customBuilders.Clear();

                // Re-seeds six tables from the Overrides lists: type, constant, call, property-get
                // and both marshaler directions. Each list element is a (key, builder) tuple that
                // a registrar unpacks and registers.
                ListModule.Iterate<Tuple<Type, Builders.ICustomTypeBuilder>>(
                    new TypeBuilderRegistrar(Builders.IRTypeBuilder.Instance),
                    Overrides.CustomTypeBuilders.builders);
                ListModule.Iterate<Tuple<Type, Builders.ICustomConstantBuilder>>(
                    new ConstantBuilderRegistrar(Builders.IRConstantBuilder.Instance),
                    Overrides.CustomConstantBuilders.builders);
                ListModule.Iterate<Tuple<MethodInfo, Builders.ICustomCallBuilder>>(
                    new CallBuilderRegistrar(Builders.IRCallBuilder.Instance),
                    Overrides.CustomCallBuilders.builders);
                ListModule.Iterate<Tuple<PropertyInfo, Builders.ICustomPropertyGetBuilder>>(
                    new PropertyGetBuilderRegistrar(Builders.IRPropertyGetBuilder.Instance),
                    Overrides.CustomPropertyGetBuilders.builders);
                ListModule.Iterate<Tuple<Type, Builders.ICustomToUnmanagedMarshaler>>(
                    new ToUnmanagedMarshalerRegistrar(Builders.ToUnmanagedMarshaler.Instance),
                    Overrides.CustomToUnmanagedMarshaler.marshalers);
                ListModule.Iterate<Tuple<Type, Builders.ICustomFromUnmanagedMarshaler>>(
                    new FromUnmanagedMarshalerRegistrar(Builders.FromUnmanagedMarshaler.Instance),
                    Overrides.CustomFromUnmanagedMarshaler.marshalers);

                // Reading Value forces each table's activation to be evaluated here, after the
                // clear and re-seed above, instead of on its first later use. The result is
                // discarded.
                _ = typeBuilder.activation.Value;
                _ = constantBuilder.activation.Value;
                _ = callBuilder.activation.Value;
                _ = propertyGetBuilder.activation.Value;
                _ = propertySetBuilder.activation.Value;
                _ = fieldGetBuilder.activation.Value;
                _ = fieldSetBuilder.activation.Value;
                _ = newObjectBuilder.activation.Value;
                _ = toUnmanaged.activation.Value;
                _ = fromUnmanaged.activation.Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RegisterBuilders(FSharpList<CustomBuilder> builders)
            {
                // Applies each CustomBuilder in list order. An empty list changes nothing, and
                // whether a duplicate key replaces or adds an entry depends on the Register
                // methods.
                ListModule.Iterate<CustomBuilder>(new CustomBuilderApplier(), builders);
            }
        }

        /// <summary>
        /// F# function object used as the callback for ListModule.Iterate. Each call registers one
        /// (Type, builder) tuple into the type builder table held in TypeBuilder.
        /// </summary>
        [Serializable]
        internal class TypeBuilderRegistrar : FSharpFunc<Tuple<Type, Builders.ICustomTypeBuilder>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeBuilderRegistrar(Builders.IRTypeBuilder typeBuilder)
            {
                this.TypeBuilder = typeBuilder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(Tuple<Type, Builders.ICustomTypeBuilder> tupledArg)
            {
                // Splits the tuple argument because Register takes the key and the builder as
                // separate arguments.
                Type type = tupledArg.Item1;
                Builders.ICustomTypeBuilder builder = tupledArg.Item2;
                TypeBuilder.Register(type, builder);
                // Returning null is the F# runtime representation of the unit value, so this is
                // the normal completion of the callback and not a failure.
                return null;
            }
        }
    }
}
