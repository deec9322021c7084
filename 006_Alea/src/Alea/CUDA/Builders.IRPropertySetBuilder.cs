/*
 * Turns an assignment to a .NET property into IR values while a module is being built. Build is
 * the public entry and hands off to BuildPropertySet. That method asks GetRules for five rule
 * closures in a fixed order and applies each to the same six arguments, stopping at the first one
 * that yields Some. If none yields a value, BuildUnsupportedSet raises a compile error that
 * describes the attempted set. The Try* methods each return an F# option (null meaning None), and
 * AttributeMatchClosure captures the call's arguments so they can be applied to each attribute
 * object found on a property.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        public sealed partial class IRPropertySetBuilder : OverloadableBuilder<PropertyInfo, ICustomPropertySetBuilder>
        {
            /// <summary>
            /// Shared builder instance: the getter calls FailStaticInit when Counter is below 10,
            /// then returns the value held by Instance2.
            /// </summary>
            public static Builders.IRPropertySetBuilder Instance
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (Builders.IRPropertySetBuilder.Counter < 10)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }

                    return Builders.IRPropertySetBuilder.Instance2.Value;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Constructs.IRValue Build(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // FailInit is called when Ordinal is below 1; otherwise every argument passes
                // through unchanged to BuildPropertySet.
                if (this.Ordinal < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }

                return this.BuildPropertySet(buildExpr, ctx, irObject, info, irParams, irValue);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildFromAttributes(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // Scans only the attributes declared directly on the property (inherit is false)
                // that implement ICustomPropertySetBuilder. TryPick returns the first Some
                // produced by the closure, or None when there is no such attribute or none of them
                // yields a value.
                var picked = ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.AttributeMatchClosure(ctx, irObject, info, irParams, irValue), info.GetCustomAttributes(typeof(Builders.ICustomPropertySetBuilder), false));

                return picked;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildFromDeclaringTypeAttributes(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // Same scan as the property-level lookup, but over the attributes of
                // info.ReflectedType, the type the PropertyInfo was obtained through, again
                // without inherited attributes.
                var picked = ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.PropertySetBuildThunk(ctx, irObject, info, irParams, irValue), info.ReflectedType.GetCustomAttributes(typeof(Builders.ICustomPropertySetBuilder), false));

                return picked;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildFromCustomBuilders(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // Resolves the builder through its SelfReference cell, so the per-property
                // customBuilders table is read from that instance.
                var self = LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRPropertySetBuilder>(this.SelfReference.contents);
                // The table is indexed only after ContainsKey succeeds, so a property with no
                // registered builders returns None instead of failing on the lookup.
                if (self.customBuilders.ContainsKey(info))
                {
                    // The registered builders are tried in list order, and the first one that
                    // returns Some decides the result.
                    return ListModule.TryPick<ICustomPropertySetBuilder, Constructs.IRValue>(new Builders.CustomPropertySetMatcher(ctx, irObject, info, irParams, irValue), self.customBuilders[info]);
                }

                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildSetterCall(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                var instructionBuilder = Builders.IRCommonInstructionBuilder.Instance;
                // The setter's arguments are the index parameters followed by the new value, the
                // order a set accessor expects. For example, irParams [i] and irValue v become [i;
                // v], while a plain property gives just [v]. GetSetMethod() only finds a public
                // setter.
                return instructionBuilder.TryBuildReflectedCall(ctx, buildExpr, irObject, info.GetSetMethod(), Operators.op_Append<Constructs.IRValue>(irParams, FSharpList<Constructs.IRValue>.Cons(irValue, FSharpList<Constructs.IRValue>.Empty)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildRefStore(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                var reflectedType = info.ReflectedType;
                // For an F# list, TailOrNull is null only on the empty list. This guard therefore
                // returns None for a static access or when any index parameters are present.
                if (irObject == null || irParams.TailOrNull != null)
                {
                    return null;
                }

                // Matches any instantiation of FSharpRef<>, the F# ref cell, by comparing generic
                // type definitions.
                var isRefCell = reflectedType.IsGenericType && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(reflectedType.GetGenericTypeDefinition(), typeof(FSharpRef<>));
                // Either property name counts as the cell's contents, and both names are compared
                // ordinally. Any other property on a ref cell falls through to None.
                var isContents = isRefCell && (string.Equals(info.Name, "contents") || string.Equals(info.Name, "Value"));
                if (isContents)
                {
                    var irTarget = irObject.Value;
                    // The new value is stored straight into the cell object instead of going
                    // through a setter call, and the store's result is wrapped in Some.
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStore(ctx, irTarget, irValue, null));
                }

                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>> GetRules<TContext, TProperty, TValue>() where TContext : Contexts.IRModuleBuildingContext where TProperty : PropertyInfo where TValue : Constructs.IRValue
            {
                // A fresh list is built on each call. Its order is the priority order, because
                // BuildPropertySet stops at the first rule that returns Some. The generic
                // parameters are narrowed by the constraints, and BuildPropertySet instantiates
                // them with the base context, PropertyInfo and IRValue types. Each rule is built
                // over this builder.
                return FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>>.Cons(new Builders.AttributeRule<TContext, TProperty, TValue>(this),
                    FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>>.Cons(new Builders.CustomBuilderRule<TContext, TProperty, TValue>(this),
                    FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>>.Cons(new Builders.ExpressionPropertySetClosure<TContext, TProperty, TValue>(this),
                    FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>>.Cons(new Builders.PropertySetBuilderClosure<TContext, TProperty, TValue>(this),
                    FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>>.Cons(new Builders.FallbackRule<TContext, TProperty, TValue>(this),
                    FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>>.Empty)))));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal TResult BuildUnsupportedSet<TResult>(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // The format has five %s holes, filled in order by the property, its reflected
                // type, the instance text, the parameter list and the value.
                FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>>>>(new PrintfFormat<FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>>>, Unit, string, string, Tuple<PropertyInfo, Type, string, FSharpList<Constructs.IRValue>, Constructs.IRValue>>("Unsupported attempt to set property %s of type %s (in instance %s with params [%s] to value %s)"));
                // Wraps the curried format function so it can be applied to all five arguments at
                // once further down.
                var formatter = new Builders.PropertySetErrorFormatter(format);
                var reflectedType = info.ReflectedType;
                string instanceText;
                // Instance text comes from one of two string table entries: a format that embeds
                // the option when there is an instance object, or fixed text for a static set.
                if (irObject != null)
                {
                    instanceText = PrintfModule.PrintFormatToStringThen<FSharpFunc<FSharpOption<Constructs.IRValue>, string>>(new PrintfFormat<FSharpFunc<FSharpOption<Constructs.IRValue>, string>, Unit, string, string, FSharpOption<Constructs.IRValue>>(Resources2.StringTable.GetString2(265902))).Invoke(irObject);
                }
                else
                {
                    instanceText = Resources2.StringTable.GetString2(265910);
                }

                // InvokeFast supplies all five curried arguments in a single call to produce the
                // finished message.
                var message = FSharpFunc<PropertyInfo, Type>.InvokeFast<string, FSharpList<Constructs.IRValue>, Constructs.IRValue, string>(formatter, info, reflectedType, instanceText, irParams, irValue);
                // The error carries both the PropertyInfo and the message. The generic TResult
                // lets this call stand where BuildPropertySet expects an IRValue.
                return Common.compilefailwith<TResult>(Common.CompileError.NewUnsupportedPropertySet(info, message));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
            internal Constructs.IRValue BuildPropertySet(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // CheckActivation runs on the instance resolved through SelfReference before any
                // rule is tried.
                LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRPropertySetBuilder>(this.SelfReference.contents).CheckActivation();
                // PhaseInvocationClosure holds the six arguments and applies each rule from
                // GetRules to them, so every rule sees the same inputs.
                var picked = ListModule.TryPick<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>>>, Constructs.IRValue>(new Builders.PhaseInvocationClosure(buildExpr, ctx, irObject, info, irParams, irValue), this.GetRules<Contexts.IRModuleBuildingContext, PropertyInfo, Constructs.IRValue>());
                // None from every rule means the set is not supported, and it is turned into a
                // compile error instead of a result.
                var result = picked == null ? this.BuildUnsupportedSet<Constructs.IRValue>(ctx, irObject, info, irParams, irValue) : picked.Value;
                return result;
            }
        }

        /// <summary>
        /// Closure that takes unit and returns a newly constructed IRPropertySetBuilder on each
        /// call.
        /// </summary>
        [Serializable]
        internal sealed class PropertySetBuilderFactory : FSharpFunc<Unit, Builders.IRPropertySetBuilder>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PropertySetBuilderFactory()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builders.IRPropertySetBuilder Invoke(Unit unit)
            {
                return new Builders.IRPropertySetBuilder();
            }
        }

        [Serializable]
        internal partial class AttributeMatchClosure : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Captured module-building context, stored unchanged from the constructor argument.
            /// </summary>
            public Contexts.IRModuleBuildingContext BuildContext;

            /// <summary>
            /// Captured instance object. It is None (null) when the property is set statically.
            /// </summary>
            public FSharpOption<Constructs.IRValue> IrObject;

            /// <summary>
            /// The property being assigned, whose own attributes are the ones scanned.
            /// </summary>
            public PropertyInfo Property;

            /// <summary>
            /// Captured index parameters, empty for a non-indexed property.
            /// </summary>
            public FSharpList<Constructs.IRValue> IrParams;

            /// <summary>
            /// Captured IR value being assigned to the property.
            /// </summary>
            public Constructs.IRValue IrValue;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal AttributeMatchClosure(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // The constructor only copies the five arguments into fields and does no
                // validation.
                this.BuildContext = ctx;
                this.IrObject = irObject;
                this.Property = info;
                this.IrParams = irParams;
                this.IrValue = irValue;
            }
        }
    }
}
