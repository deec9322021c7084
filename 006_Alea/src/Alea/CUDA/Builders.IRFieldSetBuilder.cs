/*
 * Turns a field assignment into an IR value by trying a fixed chain of strategies and taking the
 * first that produces a result. BuildFieldSet, reached through Build, walks the list from
 * GetFieldSetPhases with ListModule.TryPick, so phase order decides precedence. The
 * attribute-based helpers ask each ICustomFieldSetBuilder attribute on the field in turn, and the
 * struct helper handles an instance whose IR type is a struct. When no phase answers,
 * ReportNoFieldSetMatch prints the object, field, declaring type and value to the console and then
 * produces the failure result. The small closure classes capture call arguments so curried F#
 * functions can be passed to TryPick and to the phase list.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    [AutoOpen]
    public static partial class Builders
    {
        /// <summary>
        /// Curried adapter for the field-get side: given the expression builder, it returns a
        /// function over context, optional object and field, built from StructFieldGetClosure and
        /// the captured FieldGetBuilder.
        /// </summary>
        [Serializable]
        internal class FieldGetBuilderInvoker<TContext, TField> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>> where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo
        {
            /// <summary>
            /// Shared builder passed into every closure this invoker creates; it is set once by the
            /// constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRFieldGetBuilder FieldGetBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldGetBuilderInvoker(Builders.IRFieldGetBuilder fieldGetBuilder)
            {
                this.FieldGetBuilder = fieldGetBuilder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
            {
                // The closure is typed on the base context and FieldInfo, and the wrapper on the
                // next line narrows it to TContext and TField, which the generic constraints
                // guarantee are subtypes.
                FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>> c = new Builders.StructFieldGetClosure(buildExpr, this.FieldGetBuilder);
                return new Builders.StructFieldContextToOptionFunc<TContext, TField>(c);
            }
        }

        /// <summary>
        /// Function that never returns normally: whatever message it receives becomes the text of a
        /// plain Exception, and TResult lets it stand wherever any result type is expected.
        /// </summary>
        [Serializable]
        internal class ErrorThrower<TResult> : FSharpFunc<string, TResult>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ErrorThrower()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override TResult Invoke(string message) => throw new Exception(message);
        }

        /// <summary>
        /// Holds the four arguments of one field-get request and, when given a phase, applies that
        /// phase to all of them.
        /// </summary>
        [Serializable]
        internal class PartialBuildClosure : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>>>, FSharpOption<Constructs.IRValue>>
        {
            public FSharpFunc<FSharpExpr, Constructs.IRValue> BuildPhase;

            public Contexts.IRModuleBuildingContext Context;

            public FSharpOption<Constructs.IRValue> IrObject;

            public FieldInfo Field;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PartialBuildClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                this.BuildPhase = buildExpr;
                this.Context = ctx;
                this.IrObject = irObject;
                this.Field = field;
            }

            /// <summary>
            /// InvokeFast applies the curried phase to buildExpr, context, object and field in one
            /// call instead of four nested Invoke calls, and the phase's Some or None answer is
            /// returned unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>>> phase) => FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, Contexts.IRModuleBuildingContext>.InvokeFast<FSharpOption<Constructs.IRValue>, FieldInfo, FSharpOption<Constructs.IRValue>>(phase, this.BuildPhase, this.Context, this.IrObject, this.Field);
        }

        [Serializable]
        [Sealed][CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed partial class IRFieldSetBuilder : Builders.OverloadableBuilder<FieldInfo, Builders.ICustomFieldSetBuilder>
        {
            /// <summary>
            /// Points back at this instance; BuildFieldSet checks it through CheckThis before doing
            /// any work.
            /// </summary>
            internal FSharpRef<Builders.IRFieldSetBuilder> selfReference;

            internal IRFieldSetBuilder()
            {
                this.selfReference = new FSharpRef<Builders.IRFieldSetBuilder>(this);
                // Marks construction as finished, since Build refuses to run while this is below
                // 1.
                this.initState = 1;
            }

            /// <summary>
            /// Holds the shared instance returned by Instance, created on the first access of
            /// Value.
            /// </summary>
            internal static Lazy<Builders.IRFieldSetBuilder> lazyInstance;

            /// <summary>
            /// Instance fails unless this has reached 8, so the shared builder can't be read before
            /// static setup has completed.
            /// </summary>
            internal static int staticInitState;

            internal int initState;

            public static Builders.IRFieldSetBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (Builders.IRFieldSetBuilder.staticInitState < 8)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return Builders.IRFieldSetBuilder.lazyInstance.Value;
                }
            }

            /// <summary>
            /// Public entry point; its only difference from BuildFieldSet is the guard against use
            /// of a partly constructed object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Constructs.IRValue Build(FSharpFunc<FSharpExpr, Constructs.IRValue> a, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo info, Constructs.IRValue irValueExpr)
            {
                // FailInit raises when a method runs on an object whose constructor has not yet
                // reached the initState assignment.
                if (this.initState < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return this.BuildFieldSet(a, ctx, irObject, info, irValueExpr);
            }

            /// <summary>
            /// Asks each ICustomFieldSetBuilder attribute declared directly on the field to build
            /// the set; the false argument skips inherited attributes. TryPick stops at the first
            /// Some, so with two attributes the first one returned by reflection wins. No
            /// attributes, or all of them answering None, gives None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)][CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildCustomFieldSet(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue value) => Microsoft.FSharp.Collections.ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.CustomFieldSetBuildFunction(ctx, irObject, field, value), field.GetCustomAttributes(typeof(Builders.ICustomFieldSetBuilder), false));

            /// <summary>
            /// Same attribute scan as TryBuildCustomFieldSet, but each attribute is handled by
            /// FieldSetAttributeClosure, which receives the same context, object, field and value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)][CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildAttributeFieldSet(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue value) => Microsoft.FSharp.Collections.ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.FieldSetAttributeClosure(ctx, irObject, field, value), field.GetCustomAttributes(typeof(Builders.ICustomFieldSetBuilder), false));

            /// <summary>
            /// Handles assignment into a struct value: the object must be present and its IR type
            /// must expose TryStruct. Example: a None object, as for a static field, falls through
            /// to None so the next phase can try, and so does an object of a non-struct IR type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)][CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<Constructs.IRValue> TryBuildStructFieldSet(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue value)
            {
                // A null FSharpOption is None, so this test means an object value was supplied.
                if (irObject != null)
                {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> objectOption = irObject;
                    Constructs.IRValue objectValue = objectOption.Value;
                    Constructs.IRType objectType = objectValue.Type;
                    if (objectType.TryStruct != null)
                    {
                        objectValue = objectOption.Value;
                        // The struct member is addressed by field.Name, so the IR struct must use
                        // the CLR field names.
                        return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldSet(ctx, objectValue, field.Name, value));
                    }
                }
                return null;
            }

            /// <summary>
            /// Lists the phases in the order BuildFieldSet tries them: CustomFieldSetPhase, then
            /// FieldSetBuilderApply, then FallbackFieldSetPhase. Each phase receives this builder,
            /// and a new list is built on every call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Microsoft.FSharp.Collections.FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>> GetFieldSetPhases<TContext, TField, TValue>() where TContext : Contexts.IRModuleBuildingContext where TField : FieldInfo where TValue : Constructs.IRValue
            {
                // Cons prepends, so the nesting reads left to right as the try order; moving an
                // entry changes which strategy wins when several could answer.
                Microsoft.FSharp.Collections.FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>> phases = Microsoft.FSharp.Collections.FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.CustomFieldSetPhase<TContext, TField, TValue>(this), Microsoft.FSharp.Collections.FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.FieldSetBuilderApply<TContext, TField, TValue>(this), Microsoft.FSharp.Collections.FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>.Cons(new Builders.FallbackFieldSetPhase<TContext, TField, TValue>(this), Microsoft.FSharp.Collections.FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>>.Empty)));
                return phases;
            }

            /// <summary>
            /// Failure path for BuildFieldSet when no phase produced a value. It writes diagnostic
            /// lines to Console.Out and then returns whatever the message-to-TResult continuation
            /// gives. Because it is generic, it fits the IRValue return type of BuildFieldSet.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)][CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal TResult ReportNoFieldSetMatch<TResult>(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue value)
            {
                // The object and field lines are printed only when string-table switch 2040 is not
                // enabled, while the type and value lines below are printed in both cases.
                if (!Resources2.StringTable.IsEnabled(2040))
                {
                    Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> headerFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(265234));
                    Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.Unit>(Console.Out, headerFormat);
                    Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> objectFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(Resources2.StringTable.GetString2(265282));
                    Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.Unit>>(Console.Out, objectFormat).Invoke(irObject);
                    Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> fieldFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Reflection.FieldInfo>(Resources2.StringTable.GetString2(265310));
                    Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.Unit>>(Console.Out, fieldFormat).Invoke(field);
                }
                // ReflectedType is the type through which the field was obtained, and it is
                // printed to help locate the failing access.
                Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>>(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Type>(Resources2.StringTable.GetString2(265330))).Invoke(field.ReflectedType);
                Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.Unit>>(Console.Out, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Constructs.IRValue>(Resources2.StringTable.GetString2(265378))).Invoke(value);
                // The final format takes the field, and the resulting text is passed to
                // ExceptionThrower, whose result becomes this method's result.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<TResult, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, TResult>>(new Builders.ExceptionThrower<TResult>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, TResult>, Microsoft.FSharp.Core.Unit, string, TResult, System.Reflection.FieldInfo>(Resources2.StringTable.GetString2(265404))).Invoke(field);
            }

            /// <summary>
            /// Runs the phase chain for one assignment and returns the first IR value produced; a
            /// miss in every phase goes to ReportNoFieldSetMatch.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)][CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal Constructs.IRValue BuildFieldSet(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue value)
            {
                // CheckThis fails if selfReference has not been filled in by the constructor, and
                // CheckActivation is then run on the builder before any phase.
                Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRFieldSetBuilder>(this.selfReference.contents).CheckActivation();
                // BuildPhaseInvoker carries the five call arguments so TryPick can feed them to
                // each phase. Evaluation stops at the first phase returning Some, so later phases
                // never run.
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> result = Microsoft.FSharp.Collections.ListModule.TryPick<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>>, Constructs.IRValue>(new Builders.BuildPhaseInvoker(buildExpr, ctx, irObject, field, value), this.GetFieldSetPhases<Contexts.IRModuleBuildingContext, FieldInfo, Constructs.IRValue>());
                // None here means every phase declined.
                if (result == null)
                {
                    return this.ReportNoFieldSetMatch<Constructs.IRValue>(ctx, irObject, field, value);
                }
                return result.Value;
            }

            /// <summary>
            /// Static setup writes 0 to the shared builders startup state and reads it back before
            /// any member of this type is used.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static IRFieldSetBuilder()
            {
                Globals.BuildersStartupState.InitializationState = 0;
                int marker = Globals.BuildersStartupState.InitializationState;
            }
        }

        /// <summary>
        /// Unit-to-builder function: each Invoke creates a new IRFieldSetBuilder, whose constructor
        /// sets initState, so the new object passes the Build guard.
        /// </summary>
        [Serializable]
        internal class FieldSetBuilderFactory : FSharpFunc<Microsoft.FSharp.Core.Unit, Builders.IRFieldSetBuilder>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldSetBuilderFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Builders.IRFieldSetBuilder Invoke(Microsoft.FSharp.Core.Unit unit) => new Builders.IRFieldSetBuilder();
        }

        /// <summary>
        /// Per-attribute step for TryBuildCustomFieldSet: it captures the assignment's context,
        /// object, field and value, then lets one attribute try to build the set.
        /// </summary>
        [Serializable]
        internal class CustomFieldSetBuildFunction : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            public Contexts.IRModuleBuildingContext Context;

            public FSharpOption<Constructs.IRValue> IrObject;

            public FieldInfo Field;

            public Constructs.IRValue ValueExpr;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomFieldSetBuildFunction(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue valueExpr)
            {
                this.Context = ctx;
                this.IrObject = irObject;
                this.Field = field;
                this.ValueExpr = valueExpr;
            }

            /// <summary>
            /// UnboxGeneric casts the reflected attribute to ICustomFieldSetBuilder, and the caller
            /// only passes attributes fetched with that type as the filter. A None from Build tells
            /// TryPick to move to the next attribute.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(object attribute) => Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomFieldSetBuilder>(attribute).Build(this.Context, this.IrObject, this.Field, this.ValueExpr);
        }

        [Serializable]
        internal partial class FieldSetAttributeClosure : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Captured assignment state for TryBuildAttributeFieldSet; the four fields mirror that
            /// method's context, object, field and value arguments.
            /// </summary>
            public Contexts.IRModuleBuildingContext Context;

            public FSharpOption<Constructs.IRValue> IrObject;

            public FieldInfo Field;

            /// <summary>
            /// The already-built IR value being stored into the field.
            /// </summary>
            public Constructs.IRValue Value;
        }
    }
}
