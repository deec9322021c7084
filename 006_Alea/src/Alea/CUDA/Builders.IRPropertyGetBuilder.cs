/*
 * Turns a property read from an F# quotation into an IR value while a module is being built.
 * ResolveGet runs the ordered rule list from DefaultGetRules through List.tryPick, so the first
 * rule that returns Some gives the result. If no rule does, FailUnsupportedGet formats a message
 * and reports an unsupported property get as a compile error. BuildPropertyGet reads the property
 * at once through reflection, on a static or an object-backed target, and wraps the result as an
 * IR constant of the property's type. The nested function classes hold the context, object,
 * property and arguments so that a custom builder, typed or boxed, can be applied to them later.
 */
using System;
using RT = System.Runtime;

namespace Alea.CUDA
{
    using FSharp = Microsoft.FSharp;
    public static partial class Builders
    {
        public sealed partial class IRPropertyGetBuilder : Builders.OverloadableBuilder<System.Reflection.PropertyInfo, Builders.ICustomPropertyGetBuilder>
        {
            /// <summary>
            /// Returns Some constant built from the property's current runtime value, or None when
            /// the target is an IR value with no backing object. The buildExpr argument is not used
            /// in this body; it is accepted so the method has the same five curried inputs as the
            /// rules.
            /// </summary>
            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            [FSharp.Core.CompilationArgumentCounts(new int[] {1, 1, 1, 1, 1})]
            internal FSharp.Core.FSharpOption<Constructs.IRValue> BuildPropertyGet(FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext context, FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo property, FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Starts as null, so when the IsEnabled(2048) check is true no getter runs and the
                // constant at the end is built from null.
                object value = default(object);
                if (!Resources2.StringTable.IsEnabled(2048))
                {
                    // None for the object means a static read. For example, a static property with
                    // no index parameters has an empty irParams, so staticArgs is an empty array
                    // and Invoke(null, []) calls the getter with no target.
                    if (irObject == null)
                    {
                        // Each IR parameter is turned into a runtime object by
                        // StaticValueConverter, and the list becomes an array in the same order,
                        // matching the getter's index parameters.
                        object[] staticArgs = FSharp.Collections.ArrayModule.OfList<object>(FSharp.Collections.ListModule.Map<Constructs.IRValue, object>(new Builders.StaticValueConverter(), irParams));
                        // GetGetMethod with no arguments returns only a public get accessor.
                        System.Reflection.MethodInfo staticGetter = property.GetGetMethod();
                        // An exception thrown inside the getter reaches the caller wrapped in
                        // TargetInvocationException, as reflection Invoke does.
                        value = (staticGetter).Invoke(null, staticArgs);
                    }
                    else if (irObject.Value.HasObject)
                    {
                        // Only IR values that carry an object reach this branch, so
                        // Properties.Object supplies the live instance that acts as the getter's
                        // target.
                        Constructs.IRValue objectValue = irObject.Value;
                        object target = objectValue.Properties.Object;
                        // Instance reads convert their parameters with InstanceValueConverter
                        // rather than the static converter.
                        object[] args = FSharp.Collections.ArrayModule.OfList<object>(FSharp.Collections.ListModule.Map<Constructs.IRValue, object>(new Builders.InstanceValueConverter(), irParams));
                        System.Reflection.MethodInfo getter = property.GetGetMethod();
                        value = (getter).Invoke(target, args);
                    }
                    else
                    {
                        // An instance read with no known object cannot be evaluated here, so None
                        // is returned instead of an error and the caller decides what happens
                        // next.
                        return null;
                    }
                }
                // The IR type comes from the declared PropertyType, not from the runtime type of
                // value. For example, a property declared as object that returns 5 is given the IR
                // type built for object.
                Constructs.IRType irType = Builders.IRTypeBuilder.Instance.Build(context, property.PropertyType);
                // Every path that reaches this line returns Some, including the one where value is
                // still null.
                return FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRConstantBuilder.Instance.Build<object>(context, irType, value));
            }

            /// <summary>
            /// Builds a new list of seven rules, each given this builder, in a fixed order. Every
            /// rule is a curried function of buildExpr, context, optional object, property and
            /// parameters that returns an optional IR value.
            /// </summary>
            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            internal FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>> DefaultGetRules<TContext, TProperty>() where TContext : Contexts.IRModuleBuildingContext where TProperty : System.Reflection.PropertyInfo
            {
                // Order matters because ResolveGet takes the first Some: InstancePropertyGetRule
                // is tried first and FallbackPropertyGetRule last. Moving a rule earlier lets it
                // claim property reads that later rules would otherwise handle.
                return FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.InstancePropertyGetRule<TContext, TProperty>(this), FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.BuilderHolder<TContext, TProperty>(this), FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.ConstantPropertyGetRule<TContext, TProperty>(this), FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.IndexedPropertyGetRule<TContext, TProperty>(this), FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.PropertyGetCurried<TContext, TProperty>(this), FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.NullInstancePropertyGetRule<TContext, TProperty>(this), FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.FallbackPropertyGetRule<TContext, TProperty>(this), FSharp.Collections.FSharpList<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<TContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<TProperty, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>.Empty)))))));
            }

            /// <summary>
            /// Builds the message for a property read that no rule accepted and passes an
            /// UnsupportedPropertyGet error to Common.compilefailwith. The generic TResult lets
            /// ResolveGet return the result as an IRValue.
            /// </summary>
            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            [FSharp.Core.CompilationArgumentCounts(new int[] {1, 1, 1, 1})]
            internal TResult FailUnsupportedGet<TResult>(Contexts.IRModuleBuildingContext context, FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo property, FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // The format string from the resource table is given four arguments, in this
                // order: property, reflected type, object text, and the parameter list.
                FSharp.Core.FSharpFunc<System.Reflection.PropertyInfo, FSharp.Core.FSharpFunc<System.Type, FSharp.Core.FSharpFunc<string, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, string>>>> formatter = FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharp.Core.FSharpFunc<System.Reflection.PropertyInfo, FSharp.Core.FSharpFunc<System.Type, FSharp.Core.FSharpFunc<string, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, string>>>>>(new FSharp.Core.PrintfFormat<FSharp.Core.FSharpFunc<System.Reflection.PropertyInfo, FSharp.Core.FSharpFunc<System.Type, FSharp.Core.FSharpFunc<string, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, string>>>>, FSharp.Core.Unit, string, string, System.Tuple<System.Reflection.PropertyInfo, System.Type, string, FSharp.Collections.FSharpList<Constructs.IRValue>>>(Resources2.StringTable.GetString2(265492)));
                Builders.FormatPrinter printer = new Builders.FormatPrinter(formatter);
                System.Reflection.PropertyInfo propertyArg = property;
                // ReflectedType is the type through which this PropertyInfo was obtained, which
                // can differ from the declaring type for inherited properties.
                System.Type reflectedType = property.ReflectedType;
                string objectText;
                // When an object is present it is formatted into text with a second table format.
                // When it is absent, a fixed table string is used instead.
                if (irObject != null)
                {
                    objectText = FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, string>>(new FSharp.Core.PrintfFormat<FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, string>, FSharp.Core.Unit, string, string, FSharp.Core.FSharpOption<Constructs.IRValue>>(Resources2.StringTable.GetString2(265646))).Invoke(irObject);
                }
                else
                {
                    objectText = Resources2.StringTable.GetString2(265654);
                }
                // InvokeFast applies all four arguments in one call instead of through four
                // separate partial applications.
                string message = FSharp.Core.FSharpFunc<System.Reflection.PropertyInfo, System.Type>.InvokeFast<string, FSharp.Collections.FSharpList<Constructs.IRValue>, string>(printer, propertyArg, reflectedType, objectText, irParams);
                return Common.compilefailwith<TResult>(Common.CompileError.NewUnsupportedPropertyGet(property, message));
            }

            /// <summary>
            /// Main entry point: it checks activation, then tries each default rule on the five
            /// arguments and returns the first IR value produced. If every rule returns None, it
            /// reports an unsupported property get.
            /// </summary>
            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            [FSharp.Core.CompilationArgumentCounts(new int[] {1, 1, 1, 1, 1})]
            internal Constructs.IRValue ResolveGet(FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext context, FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo property, FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // CheckActivation runs on the instance held in instanceRef before any rule is
                // tried. CheckThis guards the use of that instance.
                Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRPropertyGetBuilder>(instanceRef.contents).CheckActivation();
                // The closure holds the five arguments and applies each rule to them. The rule
                // list is created with the base context and PropertyInfo types and is rebuilt on
                // every call.
                FSharp.Core.FSharpOption<Constructs.IRValue> picked = FSharp.Collections.ListModule.TryPick<FSharp.Core.FSharpFunc<FSharp.Core.FSharpFunc<FSharp.Quotations.FSharpExpr, Constructs.IRValue>, FSharp.Core.FSharpFunc<Contexts.IRModuleBuildingContext, FSharp.Core.FSharpFunc<FSharp.Core.FSharpOption<Constructs.IRValue>, FSharp.Core.FSharpFunc<System.Reflection.PropertyInfo, FSharp.Core.FSharpFunc<FSharp.Collections.FSharpList<Constructs.IRValue>, FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>, Constructs.IRValue>(new Builders.PropertyGetBuilderClosure(buildExpr, context, irObject, property, irParams), this.DefaultGetRules<Contexts.IRModuleBuildingContext, System.Reflection.PropertyInfo>());
                // None means no rule applied, which includes the case where all seven rules
                // declined.
                if (picked == null)
                {
                    // The failure path is typed as IRValue, so this return has the same type as a
                    // successful pick.
                    return this.FailUnsupportedGet<Constructs.IRValue>(context, irObject, property, irParams);
                }
                return picked.Value;
            }
        }

        /// <summary>
        /// F# function from unit to a builder. Each Invoke creates a new IRPropertyGetBuilder, so
        /// instances are not shared between calls.
        /// </summary>
        [Serializable]
        internal class IRPropertyGetBuilderFactory : FSharp.Core.FSharpFunc<FSharp.Core.Unit, Builders.IRPropertyGetBuilder>
        {
            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            internal IRPropertyGetBuilderFactory()
            {
            }

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            public override Builders.IRPropertyGetBuilder Invoke(FSharp.Core.Unit unit)
            {
                return new Builders.IRPropertyGetBuilder();
            }
        }

        /// <summary>
        /// Holds the four build inputs, but not buildExpr, so a custom builder stored as a plain
        /// object can be applied to them later.
        /// </summary>
        [Serializable]
        internal class CustomPropertyGetInvoker : FSharp.Core.FSharpFunc<object, FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// The four fields are set once in the constructor and passed to Build unchanged, in
            /// the same order.
            /// </summary>
            public Contexts.IRModuleBuildingContext Context;
            public FSharp.Core.FSharpOption<Constructs.IRValue> IrObject;
            public System.Reflection.PropertyInfo Property;
            public FSharp.Collections.FSharpList<Constructs.IRValue> IrParams;

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            internal CustomPropertyGetInvoker(Contexts.IRModuleBuildingContext context, FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo property, FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                this.Context = context;
                this.IrObject = irObject;
                this.Property = property;
                this.IrParams = irParams;
            }

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(object customBuilder)
            {
                // UnboxGeneric throws InvalidCastException when the object does not implement
                // ICustomPropertyGetBuilder, so only custom get builders may be passed in.
                Builders.ICustomPropertyGetBuilder tmp = FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomPropertyGetBuilder>(customBuilder);
                // Returns the custom builder's own optional result, so None here means that
                // builder declined the property.
                return tmp.Build(this.Context, this.IrObject, this.Property, this.IrParams);
            }
        }

        /// <summary>
        /// Has the same fields and the same unbox-then-build body as CustomPropertyGetInvoker and
        /// produces the same result for the same inputs.
        /// </summary>
        [Serializable]
        internal class CustomPropertyGetUnboxInvoker : FSharp.Core.FSharpFunc<object, FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            public Contexts.IRModuleBuildingContext Context;
            public FSharp.Core.FSharpOption<Constructs.IRValue> IrObject;
            public System.Reflection.PropertyInfo Property;
            public FSharp.Collections.FSharpList<Constructs.IRValue> IrParams;

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            internal CustomPropertyGetUnboxInvoker(Contexts.IRModuleBuildingContext context, FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo property, FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                this.Context = context;
                this.IrObject = irObject;
                this.Property = property;
                this.IrParams = irParams;
            }

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(object customBuilder)
            {
                // Unboxing has the same cast rule as above: any object that does not implement the
                // interface makes the call throw.
                Builders.ICustomPropertyGetBuilder tmp = FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomPropertyGetBuilder>(customBuilder);
                return tmp.Build(this.Context, this.IrObject, this.Property, this.IrParams);
            }
        }

        /// <summary>
        /// Typed form of the invokers above. It takes the custom builder directly as
        /// ICustomPropertyGetBuilder, so no unboxing step is needed.
        /// </summary>
        [Serializable]
        internal class CustomBuilderInvoker : FSharp.Core.FSharpFunc<Builders.ICustomPropertyGetBuilder, FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            public Contexts.IRModuleBuildingContext Context;
            public FSharp.Core.FSharpOption<Constructs.IRValue> IrObject;
            public System.Reflection.PropertyInfo Property;
            public FSharp.Collections.FSharpList<Constructs.IRValue> IrParams;

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            internal CustomBuilderInvoker(Contexts.IRModuleBuildingContext context, FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo property, FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                this.Context = context;
                this.IrObject = irObject;
                this.Property = property;
                this.IrParams = irParams;
            }

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(Builders.ICustomPropertyGetBuilder customBuilder)
            {
                // Passes the same four captured inputs to Build that the boxed invokers pass.
                return customBuilder.Build(this.Context, this.IrObject, this.Property, this.IrParams);
            }
        }

        /// <summary>
        /// Formats text from the property's name only when invoked with unit, so the string is
        /// built only when someone asks for it.
        /// </summary>
        [Serializable]
        internal class PropertyNameFormatter : FSharp.Core.FSharpFunc<FSharp.Core.Unit, string>
        {
            public System.Reflection.PropertyInfo Property;

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            internal PropertyNameFormatter(System.Reflection.PropertyInfo property)
            {
                this.Property = property;
            }

            [RT.CompilerServices.MethodImpl(RT.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(FSharp.Core.Unit unit)
            {
                // The single-argument format string is read from the resource table on each call
                // and filled with Property.Name.
                return FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharp.Core.FSharpFunc<string, string>>(new FSharp.Core.PrintfFormat<FSharp.Core.FSharpFunc<string, string>, FSharp.Core.Unit, string, string, string>(Resources2.StringTable.GetString2(265666))).Invoke((this.Property.Name));
            }
        }
    }
}
