/*
 * Adapts curried F# function values for the builder pipeline: each closure class holds a function,
 * and when given one argument it applies that argument and wraps the partial result in the next
 * closure, so a chain of Invoke calls feeds the arguments in one at a time. FallbackRule starts a
 * six-step chain (expression builder, module context, optional object, property, parameter list,
 * value) by creating a RefStorePropertySetInvoker and exposing it through
 * ModuleContextPartialClosure and OptionArgPartialClosure under narrower generic types.
 * PropertySetErrorFormatter starts a five-step chain that runs from a property, type, name,
 * parameter list and value to a string. PhaseInvocationClosure works the other way round: it
 * stores all six arguments and applies them to whatever phase function it is given.
 * IRNewObjectBuilder guards its singleton and Build with init-state counters, and it looks up
 * ICustomNewObjectBuilder attributes on a constructor or on the type the constructor was reflected
 * from.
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
        /// <summary>
        /// Adapts a non-generic four-argument curried function to a signature whose property and
        /// value arguments are typed TProperty and TValue. Both are constrained to subtypes of
        /// Inner's parameter types, so Inner accepts any argument passed later.
        /// </summary>
        [Serializable]
        internal class OptionArgPartialClosure<TProperty, TValue> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>
            where TProperty : PropertyInfo
            where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Held function, still waiting for the optional object, property, parameter list and
            /// value, in that order.
            /// </summary>
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> Inner;

            internal OptionArgPartialClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Supplies only the first argument. The other three are taken by the returned
            /// PropertyFuncWrapper, whose generic arguments must match this class's for the result
            /// to fit the declared return type.
            /// </summary>
            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                return new PropertyFuncWrapper<TProperty, TValue>(Inner.Invoke(irObject));
            }
        }

        /// <summary>
        /// Same adaptation one level up: the first argument is a module building context, and the
        /// rest of the chain is handed to OptionArgPartialClosure.
        /// </summary>
        [Serializable]
        internal class ModuleContextPartialClosure<TContext, TProperty, TValue> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>
            where TContext : Contexts.IRModuleBuildingContext
            where TProperty : PropertyInfo
            where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Non-generic five-argument function, applied to the context first.
            /// </summary>
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>> ContextFunc;

            internal ModuleContextPartialClosure(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> Invoke(TContext ctx)
            {
                // Applying ctx yields the four-argument function, which is wrapped so that the
                // next call receives the optional object under the narrowed generic signature.
                return new OptionArgPartialClosure<TProperty, TValue>(ContextFunc.Invoke(ctx));
            }
        }

        /// <summary>
        /// Curried rule of six arguments (expression builder, context, optional object, property,
        /// parameter list, value) that gives an optional IR value. Each Invoke consumes one
        /// argument and returns the closure that takes the next.
        /// </summary>
        [Serializable]
        internal class FallbackRule<TContext, TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>
            where TContext : Contexts.IRModuleBuildingContext
            where TProperty : PropertyInfo
            where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Builder handed to every RefStorePropertySetInvoker this rule creates. The same
            /// instance is reused for each buildExpr passed in.
            /// </summary>
            public IRPropertySetBuilder PropertySetBuilder;

            internal FallbackRule(IRPropertySetBuilder propertySetBuilder)
            {
                PropertySetBuilder = propertySetBuilder;
            }

            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
            {
                // The invoker captures buildExpr and the builder and is typed on the non-generic
                // signature, so one invoker type serves any TContext, TProperty and TValue.
                FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>> contextFunc = new RefStorePropertySetInvoker(buildExpr, PropertySetBuilder);
                // Wrapping restores the generic signature so the result matches this class's
                // declared return type.
                return new ModuleContextPartialClosure<TContext, TProperty, TValue>(contextFunc);
            }
        }

        /// <summary>
        /// Last link of the string chain: it forwards the final IR value to StringFunc and returns
        /// that string unchanged.
        /// </summary>
        [Serializable]
        internal class IRValueToStringClosure : FSharpFunc<Constructs.IRValue, string>
        {
            public FSharpFunc<Constructs.IRValue, string> StringFunc;

            internal IRValueToStringClosure(FSharpFunc<Constructs.IRValue, string> stringFunc)
            {
                StringFunc = stringFunc;
            }

            public override string Invoke(Constructs.IRValue value)
            {
                return StringFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Takes the parameter list, applies it to ParamsFunc and wraps the one-argument function
        /// that remains.
        /// </summary>
        [Serializable]
        internal class ParamsToStringClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>
        {
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>> ParamsFunc;

            internal ParamsToStringClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>> paramsFunc)
            {
                ParamsFunc = paramsFunc;
            }

            public override FSharpFunc<Constructs.IRValue, string> Invoke(FSharpList<Constructs.IRValue> irParams)
            {
                return new IRValueToStringClosure(ParamsFunc.Invoke(irParams));
            }
        }

        /// <summary>
        /// Takes the name string and passes the rest of the chain on to ParamsToStringClosure.
        /// </summary>
        [Serializable]
        internal class NameToParamsClosure : FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>
        {
            public FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>> NameFunc;

            internal NameToParamsClosure(FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>> nameFunc)
            {
                NameFunc = nameFunc;
            }

            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>> Invoke(string name)
            {
                return new ParamsToStringClosure(NameFunc.Invoke(name));
            }
        }

        /// <summary>
        /// Takes a Type and passes the rest of the chain on to NameToParamsClosure.
        /// </summary>
        [Serializable]
        internal class TypeToNameClosure : FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>>
        {
            public FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>> TypeFunc;

            internal TypeToNameClosure(FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>> typeFunc)
            {
                TypeFunc = typeFunc;
            }

            public override FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>> Invoke(Type type)
            {
                return new NameToParamsClosure(TypeFunc.Invoke(type));
            }
        }

        /// <summary>
        /// Entry point of a five-argument curried function from property, type, name, parameter
        /// list and value to a string. Each stage applies its argument to the function it holds and
        /// wraps what remains in the next stage. The string comes from the innermost function once
        /// the value is supplied.
        /// </summary>
        [Serializable]
        internal class PropertySetErrorFormatter : FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>>>
        {
            public FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>>> PropertyFunc;

            internal PropertySetErrorFormatter(FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>>> propertyFunc)
            {
                PropertyFunc = propertyFunc;
            }

            public override FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, string>>>> Invoke(PropertyInfo property)
            {
                return new TypeToNameClosure(PropertyFunc.Invoke(property));
            }
        }

        /// <summary>
        /// Stores one full set of six arguments so that a phase function of the fallback-rule shape
        /// can be applied to them by passing the phase to Invoke. The same instance can be invoked
        /// with different phases, and each one receives identical inputs.
        /// </summary>
        [Serializable]
        internal class PhaseInvocationClosure : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>>>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Arguments kept in the order the phase expects them. ArgValue is applied separately
            /// from the first five.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> BuildExpr;
            public Contexts.IRModuleBuildingContext Context;
            public FSharpOption<Constructs.IRValue> IrObject;
            public PropertyInfo Property;
            public FSharpList<Constructs.IRValue> IrParams;
            public Constructs.IRValue ArgValue;

            internal PhaseInvocationClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, PropertyInfo property, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue argValue)
            {
                BuildExpr = buildExpr;
                Context = context;
                IrObject = irObject;
                Property = property;
                IrParams = irParams;
                ArgValue = argValue;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>>> phase)
            {
                // InvokeFast applies the first five arguments together. It calls the phase
                // directly when the phase is an optimized multi-argument F# closure, and otherwise
                // applies the arguments one at a time. It returns the function still waiting for
                // the value.
                FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> applied =
                    FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, Contexts.IRModuleBuildingContext>.InvokeFast<FSharpOption<Constructs.IRValue>, PropertyInfo, FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>(phase, BuildExpr, Context, IrObject, Property, IrParams);
                // The sixth argument is applied on its own because InvokeFast takes at most five
                // arguments besides the function.
                return applied.Invoke(ArgValue);
            }
        }

        [Serializable]
        [Sealed]
        public sealed partial class IRNewObjectBuilder : OverloadableBuilder<ConstructorInfo, ICustomNewObjectBuilder>
        {
            /// <summary>
            /// Reference cell pointing at this instance, assigned in the constructor before
            /// InitState is raised.
            /// </summary>
            internal FSharpRef<IRNewObjectBuilder> SelfRef;
            /// <summary>
            /// Instance returns this Lazy's Value, so the singleton is created by the Lazy on its
            /// first read.
            /// </summary>
            internal static Lazy<IRNewObjectBuilder> LazyInstance;
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRNewObjectBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }
            /// <summary>
            /// Compared against 8 in Instance; lower values mean static initialisation has not
            /// finished.
            /// </summary>
            internal static int StaticInitState;
            /// <summary>
            /// Set to 1 by the constructor. Build refuses to run while it is below 1.
            /// </summary>
            internal int InitState;

            internal IRNewObjectBuilder()
            {
                // SelfRef is assigned before InitState becomes 1, so by the time the object counts
                // as initialised it can already reach itself through the cell.
                SelfRef = new FSharpRef<IRNewObjectBuilder>(this);
                InitState = 1;
            }

            public static IRNewObjectBuilder Instance
            {
                get
                {
                    // Reading Instance while StaticInitState is below 8 fails through
                    // FailStaticInit before LazyInstance.Value is ever touched.
                    if (StaticInitState < 8)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return LazyInstance.Value;
                }
            }

            /// <summary>
            /// Public entry point that checks instance initialisation and then delegates to
            /// BuildNewObject, passing every argument through unchanged.
            /// </summary>
            public Constructs.IRValue Build(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, Constructs.IRType irType, ConstructorInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                if (InitState < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return BuildNewObject(buildExpr, ctx, irType, info, irParams);
            }

            /// <summary>
            /// Looks for ICustomNewObjectBuilder attributes placed directly on the constructor; the
            /// false flag leaves out inherited ones. TryPick runs ConstructorAttributeMatcher over
            /// them in array order and returns the first Some. With no attributes, or no match, the
            /// result is None.
            /// </summary>
            internal FSharpOption<Constructs.IRValue> TryBuildFromConstructorAttributes(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, Constructs.IRType irType, ConstructorInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                Type attributeType = typeof(ICustomNewObjectBuilder);
                return ArrayModule.TryPick<object, Constructs.IRValue>(new ConstructorAttributeMatcher(ctx, irType, info, irParams), info.GetCustomAttributes(attributeType, false));
            }

            /// <summary>
            /// Same search, but over the attributes on info.ReflectedType, the type through which
            /// the constructor was obtained, with CustomBuildWrapper as the chooser. Inherited
            /// attributes are again left out, and an empty array gives None.
            /// </summary>
            internal FSharpOption<Constructs.IRValue> TryBuildFromDeclaringTypeAttributes(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, Constructs.IRType irType, ConstructorInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                Type attributeType = typeof(ICustomNewObjectBuilder);
                return ArrayModule.TryPick<object, Constructs.IRValue>(new CustomBuildWrapper(ctx, irType, info, irParams), info.ReflectedType.GetCustomAttributes(attributeType, false));
            }
        }
    }
}
