/*
 * Builds F# function values that turn a field assignment into IR while a module is being built.
 * Three non-generic four-argument closures each pass the context, the optional target object, the
 * FieldInfo and the value to one IRFieldSetBuilder method: one for field attributes, one for
 * declaring-type attributes, and one for a type-based build. The generic chains (plain and Two)
 * adapt those closures into curried functions over narrower TField and TValue types. Each link
 * applies one argument and wraps the remainder in the next link, so the call into the builder runs
 * only when the last link receives the value. CustomFieldSetClosure applies one attribute object
 * to a fixed set of field-set arguments.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class CustomFieldSetClosure : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Captures all four field-set arguments once, so the same closure can be applied to
            /// each candidate attribute object. irObject may be None, which F# represents as null
            /// at runtime, and it is passed on unchanged.
            /// </summary>
            internal CustomFieldSetClosure(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo info, Constructs.IRValue irValue)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irValue = irValue;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(object attr)
            {
                // The attribute object must implement ICustomFieldSetBuilder, or the unbox throws.
                // Whatever option Build returns, including None, goes straight back to the caller,
                // so a caller that walks several attributes can take the first Some.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomFieldSetBuilder>(attr).Build(ctx, irObject, info, irValue);
            }
        }

        /// <summary>
        /// Returns the attribute-driven core: when all four arguments are supplied, the closure
        /// calls TryBuildFromFieldAttributes. FieldSetCurriedClosure calls this method and wraps
        /// its result so the parameter types become generic.
        /// </summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> BuildFieldSetCurried(IRFieldSetBuilder builder, FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
        {
            return new FieldSetBuildClosureOne(buildExpr, builder);
        }

        /// <summary>
        /// Same shape as BuildFieldSetCurried, but the closure it returns routes to
        /// TryBuildFromDeclaringTypeAttributes. FieldSetCurriedClosureTwo is its generic wrapper.
        /// </summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> BuildFieldSetCurriedTwo(IRFieldSetBuilder builder, FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
        {
            return new FieldSetBuildClosureTwo(buildExpr, builder);
        }

        /// <summary>
        /// Only stores builder and buildExpr in a FieldSetValueClosure. Nothing runs until the
        /// returned function is applied.
        /// </summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> CreateFieldSetPhase(IRFieldSetBuilder builder, FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
        {
            return new FieldSetValueClosure(buildExpr, builder);
        }

        /// <summary>
        /// Returns a closure whose full application ends in BuildFieldSetByType. The declared
        /// return type is curried, but the object derives from OptimizedClosures. F# callers that
        /// supply all four arguments at once therefore reach its four-argument Invoke directly,
        /// without building partial applications.
        /// </summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> CreateFieldSetContextPhase(IRFieldSetBuilder builder, FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
        {
            return new FieldSetBuildClosure(buildExpr, builder);
        }

        /// <summary>
        /// Holds the expression-building function and the owning builder for the four-argument
        /// field-set step.
        /// </summary>
        [Serializable]
        internal class FieldSetBuildClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, FieldInfo, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Passed to the builder method on every call so the builder can turn quoted
            /// expressions into IR values. This closure never calls it itself.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> BuildFunction;
            /// <summary>
            /// The builder whose BuildFieldSetByType receives the arguments. It is shared by every
            /// call made through this closure.
            /// </summary>
            public Builders.IRFieldSetBuilder @this;

            internal FieldSetBuildClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> buildFunction, Builders.IRFieldSetBuilder builder)
            {
                BuildFunction = buildFunction;
                this.@this = builder;
            }

            /// <summary>
            /// Full application: the stored build function goes first, followed by the four
            /// arguments in their given order. The builder's option result is returned as is.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue irValue)
            {
                return this.@this.BuildFieldSetByType(this.BuildFunction, ctx, irObject, field, irValue);
            }
        }

        /// <summary>
        /// Last link of the first generic chain. It receives a TValue, which the constraint
        /// guarantees is an IRValue, and finishes the pending call.
        /// </summary>
        [Serializable]
        internal class ValueResultClosure<TValue> : FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Already bound to the context, the target and the field; only the value remains to be
            /// supplied.
            /// </summary>
            public FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> ResultFunction;

            internal ValueResultClosure(FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> resultFunction)
            {
                ResultFunction = resultFunction;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(TValue irValue)
            {
                // The TValue argument is passed where an IRValue is expected with no conversion.
                // The returned option is whatever the builder method produced.
                return ResultFunction.Invoke(irValue);
            }
        }

        /// <summary>
        /// Third link: it applies the field and wraps the one-argument remainder so that its
        /// parameter is typed TValue.
        /// </summary>
        [Serializable]
        internal class FieldInfoResultClosure<TField, TValue> : FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> FieldFunction;

            internal FieldInfoResultClosure(FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> fieldFunction)
            {
                FieldFunction = fieldFunction;
            }

            public override FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> Invoke(TField info)
            {
                // Applying one argument at a time to an OptimizedClosures four-argument function
                // gives partial applications. No builder method runs until the value arrives.
                FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> next = FieldFunction.Invoke(info);
                return new Builders.ValueResultClosure<TValue>(next);
            }
        }

        /// <summary>
        /// Second link: it applies the optional target object, which keeps its non-generic type,
        /// and narrows the remaining field parameter to TField.
        /// </summary>
        [Serializable]
        internal class OptionFieldClosure<TField, TValue> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> OptionFunction;

            internal OptionFieldClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> optionFunction)
            {
                OptionFunction = optionFunction;
            }

            public override FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                // A None target is forwarded like any other option, so static and instance field
                // sets travel the same path.
                FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> next = OptionFunction.Invoke(irObject);
                return new Builders.FieldInfoResultClosure<TField, TValue>(next);
            }
        }

        /// <summary>
        /// Context link: it applies the IRModuleBuildingContext and hands the rest to
        /// OptionFieldClosure. Every link only narrows parameter types to subtypes, so any TField
        /// and TValue that meet the constraints work without a cast.
        /// </summary>
        [Serializable]
        internal class ContextFieldClosure<TField, TValue> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Result of BuildFieldSetCurried for one build function; every context applied here
            /// shares that one underlying closure.
            /// </summary>
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> ContextFunction;

            internal ContextFieldClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> contextFunction)
            {
                ContextFunction = contextFunction;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext ctx)
            {
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> next = ContextFunction.Invoke(ctx);
                // A new wrapper is created per context, so partial applications built for
                // different contexts never share captured arguments.
                return new Builders.OptionFieldClosure<TField, TValue>(next);
            }
        }

        /// <summary>
        /// Entry of the first generic chain. Applied to a build function, it creates the
        /// field-attribute core through BuildFieldSetCurried and returns it wrapped as a curried
        /// function typed over TField and TValue.
        /// </summary>
        [Serializable]
        internal class FieldSetCurriedClosure<TField, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Captured builder, passed to BuildFieldSetCurried each time a build function is
            /// supplied.
            /// </summary>
            public Builders.IRFieldSetBuilder @this;

            internal FieldSetCurriedClosure(Builders.IRFieldSetBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
            {
                // A fresh core closure is made for each build function, so closures built from
                // different buildExpr values do not share a BuildFunction.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> next = Builders.BuildFieldSetCurried(this.@this, buildExpr);
                return new Builders.ContextFieldClosure<TField, TValue>(next);
            }
        }

        /// <summary>
        /// Non-generic core of the first chain. It holds the build function and the builder until
        /// all four arguments are known.
        /// </summary>
        [Serializable]
        internal class FieldSetBuildClosureOne : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, FieldInfo, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
        {
            public FSharpFunc<FSharpExpr, Constructs.IRValue> BuildFunction;
            public Builders.IRFieldSetBuilder @this;

            internal FieldSetBuildClosureOne(FSharpFunc<FSharpExpr, Constructs.IRValue> buildFunction, Builders.IRFieldSetBuilder builder)
            {
                BuildFunction = buildFunction;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue irValue)
            {
                // Delegates to TryBuildFromFieldAttributes. The option it returns is the final
                // result of the whole first chain.
                return this.@this.TryBuildFromFieldAttributes(this.BuildFunction, ctx, irObject, field, irValue);
            }
        }

        /// <summary>
        /// Last link of the second chain. This chain copies the first link for link; only the core
        /// closure it ends in differs.
        /// </summary>
        [Serializable]
        internal class ValueResultClosureTwo<TValue> : FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
        {
            public FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> ResultFunction;

            internal ValueResultClosureTwo(FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> resultFunction)
            {
                ResultFunction = resultFunction;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(TValue irValue)
            {
                // Finishes the call into the declaring-type core; the option it returns passes
                // through unchanged.
                return ResultFunction.Invoke(irValue);
            }
        }

        /// <summary>
        /// Field link of the second chain: it applies the FieldInfo and narrows the value parameter
        /// to TValue.
        /// </summary>
        [Serializable]
        internal class FieldInfoResultClosureTwo<TField, TValue> : FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> FieldFunction;

            internal FieldInfoResultClosureTwo(FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> fieldFunction)
            {
                FieldFunction = fieldFunction;
            }

            public override FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> Invoke(TField info)
            {
                FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> next = FieldFunction.Invoke(info);
                return new Builders.ValueResultClosureTwo<TValue>(next);
            }
        }

        /// <summary>
        /// Target link of the second chain. It forwards the option unchanged, then wraps the
        /// remainder in FieldInfoResultClosureTwo.
        /// </summary>
        [Serializable]
        internal class OptionFieldClosureTwo<TField, TValue> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> OptionFunction;

            internal OptionFieldClosureTwo(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> optionFunction)
            {
                OptionFunction = optionFunction;
            }

            public override FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> next = OptionFunction.Invoke(irObject);
                return new Builders.FieldInfoResultClosureTwo<TField, TValue>(next);
            }
        }

        /// <summary>
        /// Context link of the second chain. Each application yields a new OptionFieldClosureTwo
        /// around the partially applied core.
        /// </summary>
        [Serializable]
        internal class ContextFieldClosureTwo<TField, TValue> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> ContextFunction;

            internal ContextFieldClosureTwo(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> contextFunction)
            {
                ContextFunction = contextFunction;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext ctx)
            {
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> next = ContextFunction.Invoke(ctx);
                return new Builders.OptionFieldClosureTwo<TField, TValue>(next);
            }
        }

        /// <summary>
        /// Entry of the second chain. Given a build function, it creates the declaring-type core
        /// through BuildFieldSetCurriedTwo and returns it as a generic curried function.
        /// </summary>
        [Serializable]
        internal class FieldSetCurriedClosureTwo<TField, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public Builders.IRFieldSetBuilder @this;

            internal FieldSetCurriedClosureTwo(Builders.IRFieldSetBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
            {
                // A separate core is created per build function, just as in
                // FieldSetCurriedClosure.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> next = Builders.BuildFieldSetCurriedTwo(this.@this, buildExpr);
                return new Builders.ContextFieldClosureTwo<TField, TValue>(next);
            }
        }

        /// <summary>
        /// This holds the build function and the builder for the third chain.
        /// </summary>
        [Serializable]
        internal class FieldSetBuildClosureTwo : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, FieldInfo, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Handed to TryBuildFromDeclaringTypeAttributes together with the four field-set
            /// arguments.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> BuildFunction;
            public Builders.IRFieldSetBuilder @this;

            internal FieldSetBuildClosureTwo(FSharpFunc<FSharpExpr, Constructs.IRValue> buildFunction, Builders.IRFieldSetBuilder builder)
            {
                BuildFunction = buildFunction;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue irValue)
            {
                // The field's declaring type, rather than the field itself, decides the build
                // here. The returned option ends the second chain.
                return this.@this.TryBuildFromDeclaringTypeAttributes(this.BuildFunction, ctx, irObject, field, irValue);
            }
        }

        /// <summary>
        /// Value link of a third chain of the same shape. It completes whatever curried function it
        /// was given.
        /// </summary>
        [Serializable]
        internal class ValueResultClosureThree<TValue> : FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
        {
            public FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> ResultFunction;

            internal ValueResultClosureThree(FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> resultFunction)
            {
                ResultFunction = resultFunction;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(TValue irValue)
            {
                return ResultFunction.Invoke(irValue);
            }
        }

        /// <summary>
        /// Applies the field, then narrows the value parameter through ValueResultClosureThree.
        /// </summary>
        [Serializable]
        internal class FieldInfoResultClosureThree<TField, TValue> : FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> FieldFunction;

            internal FieldInfoResultClosureThree(FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> fieldFunction)
            {
                FieldFunction = fieldFunction;
            }

            public override FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> Invoke(TField info)
            {
                FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> next = FieldFunction.Invoke(info);
                return new Builders.ValueResultClosureThree<TValue>(next);
            }
        }

        /// <summary>
        /// Applies the optional target object and wraps the remainder in
        /// FieldInfoResultClosureThree, keeping the same narrowing order as the other chains.
        /// </summary>
        [Serializable]
        internal class OptionFieldClosureThree<TField, TValue> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> where TField : FieldInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> OptionFunction;

            internal OptionFieldClosureThree(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> optionFunction)
            {
                OptionFunction = optionFunction;
            }

            public override FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> next = OptionFunction.Invoke(irObject);
                return new Builders.FieldInfoResultClosureThree<TField, TValue>(next);
            }
        }

        [Serializable]
        internal partial class ContextFieldClosureThree<TInfo, TValue> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> where TInfo : FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Holds a non-generic curried field-set function of the same type that the context
            /// links of the other chains apply before they narrow the field and value parameters.
            /// </summary>
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> ContextBuilder;
        }
    }
}
