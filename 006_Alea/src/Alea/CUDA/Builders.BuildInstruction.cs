/*
 * Translates an F# quotation expression into an IR value. It tests the expression against the F#
 * quotation patterns one at a time, hands each matched shape to a specialised builder, and
 * recurses into subexpressions through BuildInstruction. Every call pushes the expression as the
 * context's source location while it is built, pops it afterwards, and tags the resulting value
 * with the expression it came from. The IRModuleBuildingContext is the shared state threaded
 * through every builder and every helper object. The remaining classes are F# function objects:
 * one creates a fresh instruction builder, three delay a curried build of a stored context and
 * expression until invoked with unit, and one holds a builder, a build function, a context and
 * three expressions.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Reflection;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

using Core = Alea.CUDA.Constructs;
using Ctx = Alea.CUDA.Contexts;


namespace Alea.CUDA
{
    public static partial class Builders
    {
        public sealed partial class IRInstructionBuilder
        {

            /// <summary>
            /// Dispatches on the first pattern that matches, so the order of the checks decides
            /// which shape wins, and the derived Lambdas and Applications patterns are tried only
            /// after every primitive pattern above them has failed. Example: for let x = 1 in x +
            /// 1, the Let branch builds 1, binds x, then builds x + 1 through the Call branch,
            /// whose receiver is None and whose two arguments are built from Var x and Value 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal Core.IRValue BuildInstruction(Ctx.IRModuleBuildingContext context, FSharpExpr expr)
            {
                // There is one result slot per pattern. An F# option that is None is represented
                // as null, so each test below asks whether that pattern matched, and Value holds
                // the matched parts.
                FSharpOption<Tuple<object, Type>> constantMatch;
                FSharpOption<FSharpVar> varMatch;
                FSharpOption<Tuple<FSharpVar, FSharpExpr>> varSetMatch;
                FSharpOption<Tuple<FSharpVar, FSharpExpr, FSharpExpr>> letMatch;
                FSharpOption<Tuple<FSharpOption<FSharpExpr>, MethodInfo, FSharpList<FSharpExpr>>> callMatch;
                FSharpOption<Tuple<FSharpExpr, FSharpExpr>> sequentialMatch;
                FSharpOption<Tuple<FSharpExpr, FSharpExpr, FSharpExpr>> ifThenElseMatch;
                FSharpOption<Tuple<FSharpExpr, FSharpExpr>> whileLoopMatch;
                FSharpOption<Tuple<FSharpVar, FSharpExpr, FSharpExpr, FSharpExpr>> forLoopMatch;
                FSharpOption<Tuple<FSharpOption<FSharpExpr>, PropertyInfo, FSharpList<FSharpExpr>>> propertyGetMatch;
                FSharpOption<Tuple<FSharpOption<FSharpExpr>, PropertyInfo, FSharpList<FSharpExpr>, FSharpExpr>> propertySetMatch;
                FSharpOption<Tuple<FSharpOption<FSharpExpr>, FieldInfo>> fieldGetMatch;
                FSharpOption<Tuple<FSharpOption<FSharpExpr>, FieldInfo, FSharpExpr>> fieldSetMatch;
                FSharpOption<Tuple<FSharpList<FSharpList<FSharpVar>>, FSharpExpr>> lambdasMatch;
                FSharpOption<Tuple<FSharpExpr, FSharpList<FSharpList<FSharpExpr>>>> applicationsMatch;
                FSharpOption<Tuple<ConstructorInfo, FSharpList<FSharpExpr>>> newObjectMatch;
                FSharpOption<Tuple<Type, FSharpList<FSharpExpr>>> newRecordMatch;
                FSharpOption<FSharpList<FSharpExpr>> newTupleMatch;
                FSharpOption<Tuple<Type, FSharpList<FSharpExpr>>> newArrayMatch;
                FSharpOption<Tuple<FSharpExpr, int>> tupleGetMatch;
                FSharpOption<Type> defaultValueMatch;
                Core.IRValue value;

                // The location is pushed before any subexpression is built, so nested
                // BuildInstruction calls push and pop inside it and the stack unwinds in the same
                // nested order.
                context.PushSourceLocation(expr);

                if ((constantMatch = PatternsModule.ValuePattern(expr)) != null)
                {
                    // The IR type is built from the .NET type the pattern reports for the
                    // constant, not from the runtime type of the boxed object, and the constant is
                    // then created with that IR type.
                    Core.IRType type = Builders.IRTypeBuilder.Instance.Build(context, constantMatch.Value.Item2);
                    value = Builders.IRConstantBuilder.Instance.Build<object>(context, type, constantMatch.Value.Item1);
                }
                else if ((varMatch = PatternsModule.VarPattern(expr)) != null)
                {
                    // Variables are resolved by their Name string in the context's variable table,
                    // so the binding must already have been registered, for example by the Let
                    // branch below.
                    value = context.IRVariableTable[varMatch.Value.Name];
                }
                else if ((varSetMatch = PatternsModule.VarSetPattern(expr)) != null)
                {
                    // The right-hand side is built before the set is emitted, so its instructions
                    // precede the assignment.
                    Core.IRValue assigned = this.BuildInstruction(context, varSetMatch.Value.Item2);
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildVarSet(context, varSetMatch.Value.Item1, assigned);
                }
                else if ((letMatch = PatternsModule.LetPattern(expr)) != null)
                {
                    // The bound expression is built through WithScope, wrapped in a thunk, while
                    // the body is built afterwards directly. The variable is bound before the body
                    // is built, which is what lets Var lookups inside the body find it.
                    Core.IRValue bound = this.WithScope<Core.IRValue>(context, new Builders.InstructionThunk(this, context, letMatch.Value.Item2));
                    Builders.IRCommonInstructionBuilder.Instance.BuildVarBind(context, letMatch.Value.Item1, bound);
                    value = this.BuildInstruction(context, letMatch.Value.Item3);
                }
                else if ((callMatch = PatternsModule.CallPattern(expr)) != null)
                {
                    // OptionModule.Map leaves a static call's missing receiver as None without
                    // building anything. For an instance call the receiver is built before the
                    // arguments, and ListModule.Map builds the arguments left to right.
                    FSharpOption<Core.IRValue> instance = Microsoft.FSharp.Core.OptionModule.Map<FSharpExpr, Core.IRValue>(new Builders.CallReceiverBuilder(this, context), callMatch.Value.Item1);
                    FSharpList<Core.IRValue> arguments = Microsoft.FSharp.Collections.ListModule.Map<FSharpExpr, Core.IRValue>(new Builders.CallArgumentBuilder(this, context), callMatch.Value.Item3);
                    value = Builders.IRCallBuilder.Instance.Build(new Builders.CallTargetBuilder(this, context), context, instance, callMatch.Value.Item2, arguments);
                }
                else if ((sequentialMatch = PatternsModule.SequentialPattern(expr)) != null)
                {
                    // The first expression's result value is discarded; only the second one's
                    // becomes the value of the sequence.
                    this.BuildInstruction(context, sequentialMatch.Value.Item1);
                    value = this.BuildInstruction(context, sequentialMatch.Value.Item2);
                }
                else if ((ifThenElseMatch = PatternsModule.IfThenElsePattern(expr)) != null)
                {
                    // The condition, then-branch and else-branch are passed unbuilt, together with
                    // a helper made from this builder alone, so how each part is built is left to
                    // BuildTernaryInstruction.
                    value = this.BuildTernaryInstruction(new Builders.ContextExprValueFunc(this), context, ifThenElseMatch.Value.Item1, ifThenElseMatch.Value.Item2, ifThenElseMatch.Value.Item3);
                }
                else if ((whileLoopMatch = PatternsModule.WhileLoopPattern(expr)) != null)
                {
                    // The condition and body are passed unbuilt to BuildBinaryInstruction, with a
                    // helper made from this builder alone.
                    value = this.BuildBinaryInstruction(new Builders.ContextExprValueBuilder(this), context, whileLoopMatch.Value.Item1, whileLoopMatch.Value.Item2);
                }
                else if ((forLoopMatch = PatternsModule.ForIntegerRangeLoopPattern(expr)) != null)
                {
                    // ForIntegerRangeLoopPattern yields the loop variable, start, end and body in
                    // that order, and they are passed unbuilt in the same order to
                    // BuildLetInstruction.
                    value = this.BuildLetInstruction(new Builders.ContextExprValueEmitter(this), context, forLoopMatch.Value.Item1, forLoopMatch.Value.Item2, forLoopMatch.Value.Item3, forLoopMatch.Value.Item4);
                }
                else if ((propertyGetMatch = PatternsModule.PropertyGetPattern(expr)) != null)
                {
                    FSharpOption<Core.IRValue> instance = Microsoft.FSharp.Core.OptionModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueEmitter(this, context), propertyGetMatch.Value.Item1);
                    // The index list is empty for an ordinary property and holds one expression
                    // per index for an indexed property.
                    FSharpList<Core.IRValue> indices = Microsoft.FSharp.Collections.ListModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueLowering(this, context), propertyGetMatch.Value.Item3);
                    value = Builders.IRPropertyGetBuilder.Instance.Build(new Builders.ExprValueGenerator(this, context), context, instance, propertyGetMatch.Value.Item2, indices);
                }
                else if ((propertySetMatch = PatternsModule.PropertySetPattern(expr)) != null)
                {
                    // The order is receiver, then indices, then the assigned value, and only then
                    // the set itself.
                    FSharpOption<Core.IRValue> instance = Microsoft.FSharp.Core.OptionModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueCompiler(this, context), propertySetMatch.Value.Item1);
                    FSharpList<Core.IRValue> indices = Microsoft.FSharp.Collections.ListModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueEvaluator(this, context), propertySetMatch.Value.Item3);
                    Core.IRValue assigned = this.BuildInstruction(context, propertySetMatch.Value.Item4);
                    value = Builders.IRPropertySetBuilder.Instance.Build(new Builders.ExprValueResolver(this, context), context, instance, propertySetMatch.Value.Item2, indices, assigned);
                }
                else if ((fieldGetMatch = PatternsModule.FieldGetPattern(expr)) != null)
                {
                    // The instance is None for a static field, and then nothing is built for it.
                    FSharpOption<Core.IRValue> instance = Microsoft.FSharp.Core.OptionModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueRewriter(this, context), fieldGetMatch.Value.Item1);
                    value = Builders.IRFieldGetBuilder.Instance.Build(new Builders.ExprValueMaterializer(this, context), context, instance, fieldGetMatch.Value.Item2);
                }
                else if ((fieldSetMatch = PatternsModule.FieldSetPattern(expr)) != null)
                {
                    FSharpOption<Core.IRValue> instance = Microsoft.FSharp.Core.OptionModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueAssembler(this, context), fieldSetMatch.Value.Item1);
                    // The new field value is built after the receiver and before the set.
                    Core.IRValue assigned = this.BuildInstruction(context, fieldSetMatch.Value.Item3);
                    value = Builders.IRFieldSetBuilder.Instance.Build(new Builders.ExprValueProducer(this, context), context, instance, fieldSetMatch.Value.Item2, assigned);
                }
                else if ((lambdasMatch = DerivedPatternsModule.LambdasPattern(expr)) != null)
                {
                    // Lambdas groups curried parameters with one inner list per parameter group,
                    // so fun (a, b) c -> body gives [[a; b]; [c]]. The body is not built here but
                    // handed over wrapped with this builder and the context.
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildLambda(context, lambdasMatch.Value.Item1, new Builders.DeferredExprValue(this, context, lambdasMatch.Value.Item2));
                }
                else if ((applicationsMatch = DerivedPatternsModule.ApplicationsPattern(expr)) != null)
                {
                    // The function is built before its arguments. Each inner list is one group of
                    // arguments, so f a b gives [[a]; [b]].
                    Core.IRValue function = this.BuildInstruction(context, applicationsMatch.Value.Item1);
                    FSharpList<FSharpList<Core.IRValue>> arguments = Microsoft.FSharp.Collections.ListModule.Map<FSharpList<FSharpExpr>, FSharpList<Core.IRValue>>(new Builders.ApplicationArgumentBuilder(this, context), applicationsMatch.Value.Item2);
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildApplication(context, function, arguments);
                }
                else if ((newObjectMatch = PatternsModule.NewObjectPattern(expr)) != null)
                {
                    ConstructorInfo constructor = newObjectMatch.Value.Item1;
                    FSharpList<Core.IRValue> arguments = Microsoft.FSharp.Collections.ListModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueSelector(this, context), newObjectMatch.Value.Item2);
                    // The IR type comes from the constructor's ReflectedType and is built after
                    // the arguments.
                    Core.IRType type = Builders.IRTypeBuilder.Instance.Build(context, constructor.ReflectedType);
                    value = Builders.IRNewObjectBuilder.Instance.Build(new Builders.ExprValueSequencer(this, context), context, type, constructor, arguments);
                }
                else if ((newRecordMatch = PatternsModule.NewRecordPattern(expr)) != null)
                {
                    // Field values are built in the order the quotation lists them, before the
                    // record's IR type is built.
                    FSharpList<Core.IRValue> fields = Microsoft.FSharp.Collections.ListModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueAdapter(this, context), newRecordMatch.Value.Item2);
                    Core.IRType type = Builders.IRTypeBuilder.Instance.Build(context, newRecordMatch.Value.Item1);
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildStructNew(context, type, fields);
                }
                else if ((newTupleMatch = PatternsModule.NewTuplePattern(expr)) != null)
                {
                    FSharpList<Core.IRValue> items = Microsoft.FSharp.Collections.ListModule.Map<FSharpExpr, Core.IRValue>(new Builders.ExprValueBinder(this, context), newTupleMatch.Value);
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildTupleNew(context, items);
                }
                else if ((newArrayMatch = PatternsModule.NewArrayPattern(expr)) != null)
                {
                    // NewArrayPattern reports the element type, so the IR type built here is the
                    // element's, not the array's.
                    Core.IRType type = Builders.IRTypeBuilder.Instance.Build(context, newArrayMatch.Value.Item1);
                    FSharpList<Core.IRValue> elements = Microsoft.FSharp.Collections.ListModule.Map<FSharpExpr, Core.IRValue>(new Builders.InstructionExprFunction(this, context), newArrayMatch.Value.Item2);
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildArrayNew(context, type, elements);
                }
                else if ((tupleGetMatch = PatternsModule.TupleGetPattern(expr)) != null)
                {
                    // The index is zero-based: on a three-item tuple (a, b, c), index 1 selects b.
                    Core.IRValue tuple = this.BuildInstruction(context, tupleGetMatch.Value.Item1);
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildTupleItemGet(context, tuple, tupleGetMatch.Value.Item2);
                }
                else if ((defaultValueMatch = PatternsModule.DefaultValuePattern(expr)) != null)
                {
                    // Built from the requested type alone; there are no subexpressions to build.
                    Core.IRType type = Builders.IRTypeBuilder.Instance.Build(context, defaultValueMatch.Value);
                    value = Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(context, type);
                }
                else
                {
                    // Any expression that none of the patterns above recognises ends here.
                    value = this.FailUnsupported<Core.IRValue>(context, expr);
                }

                // Popped only after the chosen branch has returned, which pairs it with the push
                // above.
                context.PopSourceLocation();
                // Records the originating quotation on the returned value's properties.
                value.Properties.TryExpr = FSharpOption<FSharpExpr>.Some(expr);
                return value;
            }
        }

        /// <summary>
        /// Function object that ignores its unit argument and returns a new IRInstructionBuilder on
        /// every Invoke, so no builder instance is shared between calls.
        /// </summary>
        [Serializable]
        internal class InstructionBuilderFactory : FSharpFunc<Unit, IRInstructionBuilder>
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InstructionBuilderFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRInstructionBuilder Invoke(Unit unit)
            {
                return new Builders.IRInstructionBuilder();
            }
        }

        /// <summary>
        /// Delays a build by storing a curried function of context and expression together with its
        /// two arguments; each Invoke with unit applies the function to them.
        /// </summary>
        [Serializable]
        internal class DeferredExprBuild : FSharpFunc<Unit, Core.IRValue>
        {
            public FSharpFunc<Ctx.IRModuleBuildingContext, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Core.IRValue>> BuildFunc;
            public Ctx.IRModuleBuildingContext Context;
            public Microsoft.FSharp.Quotations.FSharpExpr Expr;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DeferredExprBuild(FSharpFunc<Ctx.IRModuleBuildingContext, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Core.IRValue>> build, Ctx.IRModuleBuildingContext context, Microsoft.FSharp.Quotations.FSharpExpr expr)
            {
                this.BuildFunc = build;
                this.Context = context;
                this.Expr = expr;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Core.IRValue Invoke(Unit unit)
            {
                // InvokeFast applies the curried function to both arguments in one call. The build
                // runs again on each Invoke, and nothing is cached.
                return FSharpFunc<Ctx.IRModuleBuildingContext, Microsoft.FSharp.Quotations.FSharpExpr>.InvokeFast<Core.IRValue>(this.BuildFunc, this.Context, this.Expr);
            }
        }

        /// <summary>
        /// Has the same fields, constructor and Invoke as DeferredExprBuild: the stored function is
        /// applied to the stored context and expression on each Invoke.
        /// </summary>
        [Serializable]
        internal class DeferredExprThunk : FSharpFunc<Unit, Core.IRValue>
        {
            public FSharpFunc<Ctx.IRModuleBuildingContext, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Core.IRValue>> BuildFunc;
            public Ctx.IRModuleBuildingContext Context;
            public Microsoft.FSharp.Quotations.FSharpExpr Expr;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DeferredExprThunk(FSharpFunc<Ctx.IRModuleBuildingContext, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Core.IRValue>> build, Ctx.IRModuleBuildingContext context, Microsoft.FSharp.Quotations.FSharpExpr expr)
            {
                this.BuildFunc = build;
                this.Context = context;
                this.Expr = expr;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Core.IRValue Invoke(Unit unit)
            {
                return FSharpFunc<Ctx.IRModuleBuildingContext, Microsoft.FSharp.Quotations.FSharpExpr>.InvokeFast<Core.IRValue>(this.BuildFunc, this.Context, this.Expr);
            }
        }

        /// <summary>
        /// Has the same fields, constructor and Invoke as DeferredExprBuild and DeferredExprThunk.
        /// </summary>
        [Serializable]
        internal class DeferredExprSuspension : FSharpFunc<Unit, Core.IRValue>
        {
            public FSharpFunc<Ctx.IRModuleBuildingContext, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Core.IRValue>> BuildFunc;
            public Ctx.IRModuleBuildingContext Context;
            public Microsoft.FSharp.Quotations.FSharpExpr Expr;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DeferredExprSuspension(FSharpFunc<Ctx.IRModuleBuildingContext, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Core.IRValue>> build, Ctx.IRModuleBuildingContext context, Microsoft.FSharp.Quotations.FSharpExpr expr)
            {
                this.BuildFunc = build;
                this.Context = context;
                this.Expr = expr;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Core.IRValue Invoke(Unit unit)
            {
                return FSharpFunc<Ctx.IRModuleBuildingContext, Microsoft.FSharp.Quotations.FSharpExpr>.InvokeFast<Core.IRValue>(this.BuildFunc, this.Context, this.Expr);
            }
        }

        [Serializable]
        internal partial class BranchValueThunk : FSharpFunc<Unit, Core.IRValue>
        {
            /// <summary>
            /// The owning builder is hidden from debugger views. Alongside it the class holds a
            /// curried build function, a context and three quotation expressions.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder InstructionBuilder;
            public FSharpFunc<Ctx.IRModuleBuildingContext, FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Core.IRValue>> BuildFunc;
            public Ctx.IRModuleBuildingContext Context;
            public Microsoft.FSharp.Quotations.FSharpExpr ConditionExpr;
            public Microsoft.FSharp.Quotations.FSharpExpr SecondExpr;
            public Microsoft.FSharp.Quotations.FSharpExpr ElseExpr;
        }
    }
}
