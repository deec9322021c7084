/*
 * Turns a read of a .NET field into an IR value while a module is being built, by trying a list of
 * strategies and keeping the first result. Build on the shared instance checks construction state
 * and hands off to BuildFieldGet, which walks the three adapters from GetStrategies in order,
 * passing the caller's converter, context, optional object value and field. Three Try helpers each
 * give None when they do not apply: builders set as attributes on the field, builders set as
 * attributes on its reflected type, and a named read from a struct-typed object. With no result,
 * the inputs are printed and an error message is formatted.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Sealed builder for field reads, specialised from OverloadableBuilder with FieldInfo keys
        /// and ICustomFieldGetBuilder custom builders. The constructor is internal, so code outside
        /// the assembly reaches the builder through Instance.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed class IRFieldGetBuilder : OverloadableBuilder<FieldInfo, ICustomFieldGetBuilder>
        {
            /// <summary>
            /// Returns the shared builder held by lazyInstance, which Lazy creates on the first
            /// read and reuses afterwards. While staticInitState is below 8, FailStaticInit runs
            /// instead, so this property must not be read before static setup has advanced that
            /// far.
            /// </summary>
            static public IRFieldGetBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (IRFieldGetBuilder.staticInitState < 8)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return IRFieldGetBuilder.lazyInstance.Value;
                }
            }

            /// <summary>
            /// Public entry point. It runs FailInit if the constructor has not yet set initState,
            /// and otherwise passes all four arguments unchanged to BuildFieldGet. When irObject is
            /// None, TryBuildStructField does not apply.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Constructs.IRValue Build(FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.CUDA.Constructs.IRValue> exprToValue, Alea.CUDA.Contexts.IRModuleBuildingContext ctx, FSharpOption<Alea.CUDA.Constructs.IRValue> irObject, FieldInfo info)
            {
                if (this.initState < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return this.BuildFieldGet(exprToValue, ctx, irObject, info);
            }

            /// <summary>
            /// Reference cell that points back at this instance and is filled in by the
            /// constructor. BuildFieldGet checks its contents before doing any work.
            /// </summary>
            internal Microsoft.FSharp.Core.FSharpRef<Alea.CUDA.Builders.IRFieldGetBuilder> selfRef;

            internal IRFieldGetBuilder()
            {
                // selfRef is assigned before initState becomes 1. Once the check in Build passes,
                // the self reference is therefore already in place.
                this.selfRef = new Microsoft.FSharp.Core.FSharpRef<Alea.CUDA.Builders.IRFieldGetBuilder>(this);
                this.initState = 1;
            }

            /// <summary>
            /// Only context, irObject and field reach the attribute builders, not exprToValue, so
            /// those builders get no access to the caller's expression converter.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpOption<Constructs.IRValue> TryBuildFromFieldAttributes(FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.CUDA.Constructs.IRValue> exprToValue, Alea.CUDA.Contexts.IRModuleBuildingContext context, FSharpOption<Alea.CUDA.Constructs.IRValue> irObject, FieldInfo field)
            {
                // Only attributes that are field-get builders are read, and inherited ones are
                // skipped because the flag is false. TryPick stops at the first attribute whose
                // builder returns Some; an empty attribute array gives None.
                return ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.CustomAttributeBuildFunc(context, irObject, field), field.GetCustomAttributes(typeof(Builders.ICustomFieldGetBuilder), false));
            }

            /// <summary>
            /// Same search as TryBuildFromFieldAttributes, but over the attributes on
            /// field.ReflectedType, the type the FieldInfo was obtained through. For an inherited
            /// field this can differ from the declaring type. Attributes that the reflected type
            /// inherits are skipped because the flag is false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpOption<Alea.CUDA.Constructs.IRValue> TryBuildFromDeclaringTypeAttributes(FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.CUDA.Constructs.IRValue> exprToValue, Alea.CUDA.Contexts.IRModuleBuildingContext context, FSharpOption<Alea.CUDA.Constructs.IRValue> irObject, FieldInfo field)
            {
                return ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.ReflectedTypeAttributeBuildFunc(context, irObject, field), field.ReflectedType.GetCustomAttributes(typeof(Builders.ICustomFieldGetBuilder), false));
            }

            /// <summary>
            /// Applies only when an object value is present and its IR type is a struct. For
            /// example, Some v whose type has TryStruct set yields Some of a struct field read from
            /// v. None, or a value of a non-struct type, yields None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpOption<Constructs.IRValue> TryBuildStructField(FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.CUDA.Constructs.IRValue> exprToValue, Alea.CUDA.Contexts.IRModuleBuildingContext context, FSharpOption<Alea.CUDA.Constructs.IRValue> irObject, FieldInfo field)
            {
                if ((irObject != null))
                {
                    FSharpOption<Constructs.IRValue> value = irObject;
                    Constructs.IRValue item = value.Value;
                    Constructs.IRType type = item.Type;
                    if (type.TryStruct != null)
                    {
                        item = value.Value;
                        // Only field.Name is passed on, so the struct member is found by its name
                        // rather than through the FieldInfo itself.
                        return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, item, field.Name));
                    }
                }
                // A null option is how F# None is represented here.
                return null;
            }

            /// <summary>
            /// Builds a new three-element list on every call, in priority order:
            /// AttributeStrategyAdapter, then DeclaringTypeStrategyAdapter, then
            /// FieldGetBuilderInvoker. Each element is a curried function of converter, context,
            /// optional object and field that returns an optional IR value. The type parameters
            /// only narrow the context and field types that each adapter is built for.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpList<FSharpFunc<FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.CUDA.Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Alea.CUDA.Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Alea.CUDA.Constructs.IRValue>>>>>> GetStrategies<TContext, TField>() where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo
            {
                // Order matters. The TryPick in BuildFieldGet stops at the first strategy that
                // returns Some, so reordering this list changes which strategy wins when several
                // apply.
                return FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>>>.Cons(
                    new Builders.AttributeStrategyAdapter<TContext, TField>(this),
                    FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>>>.Cons(
                        new Builders.DeclaringTypeStrategyAdapter<TContext, TField>(this),
                        FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>>>.Cons(
                            new Builders.FieldGetBuilderInvoker<TContext, TField>(this),
                            FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>>>.Empty)));
            }

            /// <summary>
            /// Fallback for when every strategy returned None. It writes a header, the object
            /// option, the field and its reflected type to standard output with %A formatting. It
            /// then formats a no-match message that names the field and passes that string to
            /// ErrorThrower, whose result is returned. Being generic in TResult lets it stand in
            /// for any expected result type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TResult ReportNoMatch<TResult>(Alea.CUDA.Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.Unit>(Console.Out, new PrintfFormat<Microsoft.FSharp.Core.Unit, TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>("IRFieldGetBuilder.BuildDefaultCase:"));
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpOption<Alea.CUDA.Constructs.IRValue>, Microsoft.FSharp.Core.Unit>>(Console.Out, new PrintfFormat<FSharpFunc<FSharpOption<Alea.CUDA.Constructs.IRValue>, Microsoft.FSharp.Core.Unit>, TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, FSharpOption<Alea.CUDA.Constructs.IRValue>>("irObject: %A")).Invoke(irObject);
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit>>(Console.Out, new PrintfFormat<FSharpFunc<FieldInfo, Microsoft.FSharp.Core.Unit>, TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, FieldInfo>("c: %A")).Invoke(field);
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>>(Console.Out, new PrintfFormat<FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>, TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Type>("c.ReflectedType: %A")).Invoke(field.ReflectedType);
                return PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<FieldInfo, TResult>>(new Builders.ErrorThrower<TResult>(), new PrintfFormat<FSharpFunc<FieldInfo, TResult>, Microsoft.FSharp.Core.Unit, string, TResult, FieldInfo>("IRBuilder.Invoke: No match for %A")).Invoke(field);
            }

            /// <summary>
            /// Runs before the first use of any static member or instance of this type. It resets
            /// the shared BuildersStartupState.InitializationState to 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static IRFieldGetBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }

            /// <summary>
            /// Holds 0 until the constructor finishes and 1 afterwards. Build refuses to run while
            /// it is below 1.
            /// </summary>
            internal int initState;

            /// <summary>
            /// Backing store for Instance. Its Value creates the builder once and returns that same
            /// object on every later read.
            /// </summary>
            internal static Lazy<Builders.IRFieldGetBuilder> lazyInstance;

            /// <summary>
            /// Static-setup progress value checked by Instance. Reads succeed only at 8 or above.
            /// </summary>
            internal static int staticInitState;

            /// <summary>
            /// The four single-argument counts mark this as a curried function of converter,
            /// context, optional object and field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal Constructs.IRValue BuildFieldGet(FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> exprToValue, Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                // CheckThis fails while the contents of selfRef are still null, which catches use
                // of the object before its constructor has completed. CheckActivation is then
                // called on the checked value.
                Builders.IRFieldGetBuilder fromThis = this; LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRFieldGetBuilder>(this.selfRef.contents).CheckActivation();
                // PartialBuildClosure applies each strategy to the four inputs, and TryPick walks
                // the list front to back. For example, if the first strategy gives None and the
                // second gives Some v, the third is never called and v becomes the result.
                FSharpOption<Constructs.IRValue> option = ListModule.TryPick<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>>>, Constructs.IRValue>(new Builders.PartialBuildClosure(exprToValue, context, irObject, field), fromThis.GetStrategies<Contexts.IRModuleBuildingContext, FieldInfo>());
                // A null option means every strategy declined, so control passes to ReportNoMatch.
                return ((option != null) ? option.Value : this.ReportNoMatch<Constructs.IRValue>(context, irObject, field));
            }
        }

        /// <summary>
        /// Each Invoke constructs a new IRFieldGetBuilder. Any sharing comes only from whatever
        /// caches the returned object.
        /// </summary>
        [Serializable]
        internal class IRFieldGetBuilderFactory : FSharpFunc<Microsoft.FSharp.Core.Unit, Builders.IRFieldGetBuilder>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Builders.IRFieldGetBuilder Invoke(Microsoft.FSharp.Core.Unit a)
            {
                return new IRFieldGetBuilder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRFieldGetBuilderFactory()
            {
            }
        }

        /// <summary>
        /// Function object for the TryPick in TryBuildFromFieldAttributes. It captures context,
        /// irObject and field once, so each attribute found can be called with just the attribute
        /// itself.
        /// </summary>
        [Serializable]
        internal class CustomAttributeBuildFunc : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            public override FSharpOption<Constructs.IRValue> Invoke(object a)
            {
                // Each attribute returned by the filtered lookup is unboxed to
                // ICustomFieldGetBuilder.
                return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Alea.CUDA.Builders.ICustomFieldGetBuilder>(a).Build(this.context, this.irObject, this.field);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomAttributeBuildFunc(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                this.context = context;
                this.irObject = irObject;
                this.field = field;
            }

            public Contexts.IRModuleBuildingContext context;

            public FSharpOption<Constructs.IRValue> irObject;

            public FieldInfo field;
        }

        /// <summary>
        /// Behaves like CustomAttributeBuildFunc but serves the reflected-type search. An attribute
        /// builder that returns None lets TryPick move on to the next attribute.
        /// </summary>
        [Serializable]
        internal class ReflectedTypeAttributeBuildFunc : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            public override FSharpOption<Constructs.IRValue> Invoke(object a)
            {
                // UnboxGeneric throws for an object of another type. The typed GetCustomAttributes
                // lookup, however, returns only instances assignable to ICustomFieldGetBuilder.
                return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Alea.CUDA.Builders.ICustomFieldGetBuilder>(a).Build(this.context, this.irObject, this.field);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ReflectedTypeAttributeBuildFunc(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                this.context = context;
                this.irObject = irObject;
                this.field = field;
            }

            public Contexts.IRModuleBuildingContext context;

            public FSharpOption<Constructs.IRValue> irObject;

            public FieldInfo field;
        }

        internal partial class BuildPhaseClosure : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Applies a five-argument curried phase function to the stored converter, context,
            /// optional object, MethodInfo and list of IR argument values. It returns whatever
            /// optional value that phase yields.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> phase)
            {
                // When the phase is a compiled multi-argument closure, InvokeFast passes all five
                // arguments in one call. Otherwise it applies them one at a time.
                return FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, Contexts.IRModuleBuildingContext>.InvokeFast<FSharpOption<Constructs.IRValue>, MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>(phase, this.ExprToValue, this.Context, this.IrObject, this.Method, this.IrParams);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BuildPhaseClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValue, Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams)
            {
                this.ExprToValue = exprToValue;
                this.Context = context;
                this.IrObject = irObject;
                this.Method = method;
                this.IrParams = irParams;
            }
        }

        /// <summary>
        /// Performs the same application as BuildPhaseClosure, with its captured values held in the
        /// public fields declared below. The phase it applies takes a MethodInfo and a list of IR
        /// argument values, not a FieldInfo.
        /// </summary>
        [Serializable]
        internal class FieldGetStrategyClosure : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>>, FSharpOption<Constructs.IRValue>>
        {
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> phase)
            {
                return FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, Contexts.IRModuleBuildingContext>.InvokeFast<FSharpOption<Constructs.IRValue>, MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>(phase, this.exprToValue, this.context, this.irObject, this.method, this.irParams);
            }

            /// <summary>
            /// Captures all five inputs, so one closure can be applied to each phase in a list
            /// search without rebuilding its arguments.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldGetStrategyClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValue, Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams)
            {
                this.exprToValue = exprToValue;
                this.context = context;
                this.irObject = irObject;
                this.method = method;
                this.irParams = irParams;
            }

            public FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValue;

            public Contexts.IRModuleBuildingContext context;

            public FSharpOption<Constructs.IRValue> irObject;

            public MethodInfo method;

            public FSharpList<Constructs.IRValue> irParams;
        }
    }
}
