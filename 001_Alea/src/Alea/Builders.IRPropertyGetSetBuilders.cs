/*
 * Turns property reads and writes met while building a module into IR values. The getter builder
 * owns a set of try-functions. Each takes the expression builder, the building context, an
 * optional instance, the property and its index arguments, and answers Some IR value or None.
 * Between them they cover registered custom builders, a reflected call, a struct backing-field
 * read, a call through the general call builder, and evaluation on the host into a constant.
 * BuildValue and TryBuildFromBuilders check activation, then scan the step list from GetBuilders
 * in order, and the first Some wins. The setter builder is a lazily made singleton whose custom
 * step lets an instance's host object build the assignment.
 */
using System;
using System.Reflection;
using System.Threading;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Microsoft.FSharp.Core.LanguagePrimitives;
using IRType = Alea.Constructs.IRType;
using IRValue = Alea.Constructs.IRValue;

namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class IRPropertyGetBuilder : OverloadableBuilder<PropertyInfo,ICustomPropertyGetBuilder>
        {
            /// <summary>
            /// Custom builders are registered per PropertyInfo. When the property has an entry, its
            /// builders are tried in list order through CustomGetterPicker and the first Some is
            /// the result; a property with no entry yields None without trying anything. The
            /// expression builder is not handed to the picker.
            /// </summary>
            internal FSharpOption<IRValue> TryBuildCustom(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                return (IntrinsicFunctions.CheckThis<IRPropertyGetBuilder>(this.@this.contents).customBuilders.ContainsKey(property)) 
                    ? ListModule.TryPick<ICustomPropertyGetBuilder,IRValue>(new CustomGetterPicker(context, instance, property, arguments), IntrinsicFunctions.CheckThis<IRPropertyGetBuilder>(this.@this.contents).customBuilders[property])
                    : null;
            }
            
            /// <summary>
            /// Uses the public get accessor only and passes the reflected-call builder's answer,
            /// Some or None, through unchanged; the trailing argument is given as null.
            /// </summary>
            internal FSharpOption<IRValue> TryBuildReflectedGetter(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                return IRCommonInstructionBuilder.Instance.TryBuildReflectedCall(context, buildExpr, instance, property.GetGetMethod(), arguments, null);
            }
            
            /// <summary>
            /// Evaluates the getter on the host during compilation and embeds the result as a
            /// constant. This only works when the instance, if any, and every argument carry a host
            /// object; exceptions thrown by the getter propagate out of this step.
            /// </summary>
            /// <summary>
            /// A property of a struct value is read from its backing field: the F# name@ field or
            /// the C# auto-property field.
            /// </summary>
            internal FSharpOption<IRValue> TryBuildStructProperty(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                // The step answers None when no instance is given, when index arguments are
                // present, or when the instance's IR type is not a struct.
                if (instance == null || !arguments.IsEmpty || instance.Value.Type.TryStruct == null)
                    return null;
                var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                // For a property named Count the lookup tries the field Count@ first and then
                // <Count>k__BackingField, searching public and non-public instance fields of the
                // declaring type only.
                var field = property.DeclaringType.GetField(property.Name + "@", flags) ?? property.DeclaringType.GetField("<" + property.Name + ">k__BackingField", flags);
                // A struct property with neither backing field, such as one with a hand-written
                // getter, yields None rather than failing.
                if (field == null)
                    return null;
                // Only the field name is handed on; the field read is built on the instance value
                // itself, and the getter is never called.
                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, instance.Value, field.Name));
            }

            /// <summary>The getter is built as a method call, with the call builder's own phases.</summary>
            internal FSharpOption<IRValue> TryBuildGetterCall(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                // The true flag also finds a non-public get accessor; a property with no get
                // accessor gives null, and this step then answers None.
                var getter = property.GetGetMethod(true);
                return getter == null ? null : IRCallBuilder.Instance.TryBuild(buildExpr, context, instance, getter, arguments);
            }

            /// <summary>
            /// Two cases are handled: an instance that carries a host object, and no instance at
            /// all, which is taken as a static property. An instance without a host object yields
            /// None.
            /// </summary>
            internal FSharpOption<IRValue> TryEvaluateGetter(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                IRValue target;
                Object targetObject;
                Object[] argumentObjects;
                MethodInfo getter;
                Object value;
                IRType valueType;
                // Instance case: index arguments are turned into host objects with
                // IRValueObjectGetter, and the public getter is invoked on the instance's host
                // object.
                if (instance != null && instance.Value.HasObject)
                {
                    target = instance.Value;
                    targetObject = target.Properties3.Object;
                    argumentObjects = ArrayModule.OfList<Object>(ListModule.Map<IRValue,Object>(new IRValueObjectGetter(), arguments));
                    getter = property.GetGetMethod();
                    value = getter.Invoke(targetObject, argumentObjects);
                    // The property's declared type is the starting point for the IR type; the
                    // extra lazy value is created from the target object, not from the getter's
                    // result.
                    valueType = IRTypeBuilder.Instance.Build(context, property.PropertyType, LazyExtensions.Create<FSharpOption<Object>>(new ClrObjectOptionProvider(targetObject)));
                    return FSharpOption<IRValue>.Some(IRConstantBuilder.Instance.Build<Object>(context, valueType, value));
                }
                if (instance == null)
                {
                    // Static case: arguments are mapped with IRValueObjectExtractor instead, and
                    // Invoke gets a null target.
                    argumentObjects = ArrayModule.OfList<Object>(ListModule.Map<IRValue,Object>(new IRValueObjectExtractor(), arguments));
                    getter = property.GetGetMethod();
                    value = getter.Invoke(null, argumentObjects);
                    // Here the returned value is already known, so it is passed as an evaluated
                    // lazy Some when the IR type is built.
                    valueType = IRTypeBuilder.Instance.Build(context, property.PropertyType, LazyExtensions.CreateFromValue<FSharpOption<Object>>(FSharpOption<Object>.Some(value)));
                    return FSharpOption<IRValue>.Some(IRConstantBuilder.Instance.Build<Object>(context, valueType, value));
                }
                // An instance with no host object cannot be evaluated during compilation.
                return null;
            }

            /// <summary>
            /// Each step is a curried function whose parameters follow the order of the Try methods
            /// above; TProperty lets the same list be made for a narrower PropertyInfo type. The
            /// array order is the trial order, so moving an element changes which strategy wins
            /// when several apply.
            /// </summary>
            internal FSharpList<FSharpFunc<FSharpFunc<FSharpExpr,IRValue>,FSharpFunc<IRModuleBuildingContext,FSharpFunc<FSharpOption<IRValue>,FSharpFunc<TProperty,FSharpFunc<FSharpList<IRValue>,FSharpOption<IRValue>>>>>>> GetBuilders<TProperty>()
            where TProperty: PropertyInfo
            {
                return ListModule.OfArray(new FSharpFunc<FSharpFunc<FSharpExpr,IRValue>,FSharpFunc<IRModuleBuildingContext,FSharpFunc<FSharpOption<IRValue>,FSharpFunc<TProperty,FSharpFunc<FSharpList<IRValue>,FSharpOption<IRValue>>>>>>[]
                {
                    new CustomBuilderStep<TProperty>(this),
                    new PropertyGetWrapper<TProperty>(this),
                    new ConstantStep<TProperty>(this),
                    new FallbackStep<TProperty>(this),
                    new ExpressionStep<TProperty>(this),
                    new FailureStep<TProperty>(this),
                    new EmptyStep<TProperty>(this)
                });
            }

            /// <summary>
            /// Builds a failure message from a pooled format string and hands it to
            /// FailureMessageHandler, whose result is returned as TResult. The context, instance,
            /// property and arguments are not used in the message here.
            /// </summary>
            internal TResult FailBuild<TResult>(IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                return PrintfModule.PrintFormatToStringThen<TResult,TResult>(new FailureMessageHandler<TResult>(), new PrintfFormat<TResult,Unit,string,TResult,Unit>(global::Licensing.StringPool.ReadString(74077)));
            }
            
            internal IRValue BuildValue(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                IRPropertyGetBuilder builder = this;
                // Whatever CheckActivation enforces happens before any step is tried.
                IntrinsicFunctions.CheckThis<IRPropertyGetBuilder>(this.@this.contents).CheckActivation();
                // TryPick stops at the first element for which BuilderSearch returns Some, so
                // later steps are never reached.
                FSharpOption<IRValue> result = ListModule.TryPick(new BuilderSearch(buildExpr, context, instance, property, arguments), builder.GetBuilders<PropertyInfo>());
                if (result == null)
                {
                    // When every step returns None, the build ends in FailBuild instead of
                    // yielding a missing value.
                    return this.FailBuild<IRValue>(context, instance, property, arguments);
                }
                return result.Value;
            }
            
            /// <summary>
            /// Runs the same search as BuildValue but uses BuilderTryPick as the chooser and has no
            /// failure path, so None reaches the caller when no step applies.
            /// </summary>
            internal FSharpOption<IRValue> TryBuildFromBuilders(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext context,FSharpOption<IRValue> instance,PropertyInfo property,FSharpList<IRValue> arguments)
            {
                IRPropertyGetBuilder builder = this;
                IntrinsicFunctions.CheckThis<IRPropertyGetBuilder>(this.@this.contents).CheckActivation();
                return ListModule.TryPick(new BuilderTryPick(buildExpr, context, instance, property, arguments), builder.GetBuilders<PropertyInfo>());
            }
        }

        [Serializable]
        [SealedAttribute]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed partial class IRPropertySetBuilder : OverloadableBuilder<PropertyInfo,ICustomPropertySetBuilder>
        {
            /// <summary>
            /// Reference cell pointing back at this object, filled as the first step of
            /// construction; members reach the instance through it.
            /// </summary>
            internal FSharpRef<IRPropertySetBuilder> @this;

            internal IRPropertySetBuilder()
            {
                this.@this = new FSharpRef<IRPropertySetBuilder>(this);
                // Construction is over. Build and TryBuild compare Revision with a threshold from
                // the embedded data and refuse calls while it is below.
                this.Revision = 1;
            }
            /// <summary>
            /// Holds the singleton that Instance returns; it is created on the first access of
            /// Value.
            /// </summary>
            internal static Lazy<IRPropertySetBuilder> InstanceLazy;
            /// <summary>
            /// Instance compares this against a threshold from embedded data; Volatile.Read ensures
            /// the most recently written value is seen from any thread.
            /// </summary>
            internal static int InitState;
            internal int Revision;

            /// <summary>
            /// The type initializer runs before the first use of any static member, so the shared
            /// bootstrap Version is set from embedded data before Instance is first read.
            /// </summary>
            static IRPropertySetBuilder()
            {
                global::Licensing.BuilderBootstrap.Version = global::Licensing.EmbeddedData.ReadInt32(116771);
                _ = global::Licensing.BuilderBootstrap.Version;
            }

            public static IRPropertySetBuilder Instance
            {
                get
                {
                    // While InitState is below the threshold, FailStaticInit is called before the
                    // lazy singleton is touched.
                    if (Volatile.Read(ref InitState) < global::Licensing.EmbeddedData.ReadInt32(116735))
                    {
                        IntrinsicFunctions.FailStaticInit();
                    }
                    return InstanceLazy.Value;
                }
            }

            /// <summary>
            /// Applies only when an instance is given and its host object implements
            /// ICustomPropertySetBuilder; that object then builds the assignment, and its answer, Some or
            /// None, is final for this step. Any other case yields None.
            /// </summary>
            internal FSharpOption<IRValue> TryBuildCustomProperty(FSharpFunc<FSharpExpr,IRValue> buildExpr,IRModuleBuildingContext ctx,FSharpOption<IRValue> irObject,PropertyInfo info,FSharpList<IRValue> irParams,IRValue irValue)
            {
                if (irObject == null || !irObject.Value.HasObject)
                {
                    return null;
                }
                // A host object that does not implement the interface turns into null here and
                // gives None. The assigned value and the property play no part in choosing the
                // builder.
                var customBuilder = irObject.Value.Properties3.Object as ICustomPropertySetBuilder;
                return customBuilder == null ? null : customBuilder.Build(ctx, irObject, info, irParams, irValue);
            }
        }
    }
}
