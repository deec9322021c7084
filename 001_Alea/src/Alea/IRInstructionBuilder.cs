/*
 * Lowers F# quotation expressions to IR values. Build hands each expression to BuildExpr, which
 * tests the quotation patterns in a fixed order. For the node that matches, it builds the
 * subexpressions by calling itself, directly or through closures that capture this builder and the
 * context, and then passes the results to specialized builders reached through their Instance
 * properties. The IRModuleBuildingContext is the state they all share: it holds the
 * source-location stack, the unroll flag, the compile options and the current function's
 * debug-block and variable-scope counters. InScopedBlock brackets let-bound expressions,
 * conditionals and while loops so that a variable scope and a debug block open before the inner
 * code is built and close after it.
 */
using System;
using System.Reflection;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Collections;
using static Alea.Constructs;
using static Microsoft.FSharp.Core.LanguagePrimitives;

namespace Alea
{
    public static partial class Builders
    {
        [CompilationMapping(SourceConstructFlags.ObjectType), Serializable, Sealed]
        public sealed partial class IRInstructionBuilder
        {
            /// <summary>
            /// Holds the single builder. Instance returns its Value, so the builder is not created
            /// until the first read of Instance.
            /// </summary>
            internal static Lazy<IRInstructionBuilder> InstanceLazy;

            /// <summary>
            /// The instance is made by the start-up of its module (BuilderBootstrap).
            /// </summary>
            static IRInstructionBuilder()
            {
                // Reading a static member of BuilderBootstrap makes that type initialize before
                // any static member of this type is used. The value read is discarded.
                _ = Licensing.BuilderBootstrap.Version;
            }
            /// <summary>
            /// Initialization progress that Instance reads with Volatile.Read, so a write from
            /// another thread is seen. While it is below the value read from
            /// Licensing.EmbeddedData, Instance calls FailStaticInit instead of returning.
            /// </summary>
            internal static int StaticInitState;

            public static IRInstructionBuilder Instance { get { if ((Volatile.Read(ref StaticInitState) < Licensing.EmbeddedData.ReadInt32(116827))) IntrinsicFunctions.FailStaticInit(); return InstanceLazy.Value; } }

            /// <summary>
            /// Public entry point that adds nothing over BuildExpr. The returned value already has
            /// this expression recorded on it.
            /// </summary>
            public IRValue Build(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                IRInstructionBuilder b = this;
                return b.BuildExpr(ctx, expr);
            }

            /// <summary>
            /// Lowers one quotation node to an IR value, recursing into its subexpressions. The
            /// first pattern that matches wins. Every result leaves with its source expression
            /// recorded on it.
            /// </summary>
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal IRValue BuildExpr(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                // There is one option per pattern. F# represents None as null, so each non-null
                // assignment inside an if condition both tests for a match and keeps the matched
                // parts for that branch.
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
                IRValue value;

                // Nested builds report this expression's location; every branch falls through
                // to the pop below.
                ctx.PushSourceLocation(expr);

                if ((constantMatch = PatternsModule.ValuePattern(expr)) != null)
                {
                    // The .NET type of the constant becomes an IR type first, and the constant
                    // builder receives it together with the boxed value from Item1.
                    IRType type = IRTypeBuilder.Instance.Build(ctx, constantMatch.Value.Item2);
                    value = IRConstantBuilder.Instance.Build<object>(ctx, type, constantMatch.Value.Item1);
                }
                else if ((varMatch = PatternsModule.VarPattern(expr)) != null)
                {
                    value = IRCommonInstructionBuilder.Instance.BuildVarGet(ctx, varMatch.Value);
                }
                else if ((varSetMatch = PatternsModule.VarSetPattern(expr)) != null)
                {
                    // The right-hand side is built before BuildVarSet, which receives the IR value
                    // rather than the expression.
                    IRValue assigned = this.BuildExpr(ctx, varSetMatch.Value.Item2);
                    value = IRCommonInstructionBuilder.Instance.BuildVarSet(ctx, varSetMatch.Value.Item1, assigned);
                }
                else if ((letMatch = PatternsModule.LetPattern(expr)) != null)
                {
                    // The bound expression is built in its own scope; the variable is bound
                    // before the body is built.
                    IRValue bound = this.InScopedBlock<IRValue>(ctx, new ValueBuildThunk(this, ctx, letMatch.Value.Item2));
                    // The variable is bound only after InScopedBlock has closed the inner scope,
                    // so it lands in the enclosing scope, where the body is then built. For let x
                    // = e in b, any bindings made while building e belong to the inner scope,
                    // which is already closed when b is built.
                    IRCommonInstructionBuilder.Instance.BuildVarBind(ctx, letMatch.Value.Item1, bound);
                    value = this.BuildExpr(ctx, letMatch.Value.Item3);
                }
                else if ((callMatch = PatternsModule.CallPattern(expr)) != null)
                {
                    // The optional receiver is built first, then the arguments in list order. Both
                    // reach IRCallBuilder already built, together with a closure over this builder
                    // and ctx.
                    FSharpOption<IRValue> instance = OptionModule.Map<FSharpExpr, IRValue>(new ExprValueLifter(this, ctx), callMatch.Value.Item1);
                    FSharpList<IRValue> arguments = ListModule.Map<FSharpExpr, IRValue>(new ExprValueWrapper(this, ctx), callMatch.Value.Item3);
                    value = IRCallBuilder.Instance.Build(new ExprValueCaller(this, ctx), ctx, instance, callMatch.Value.Item2, arguments);
                }
                else if ((sequentialMatch = PatternsModule.SequentialPattern(expr)) != null)
                {
                    // The first expression is built only for its effects and its value is dropped.
                    // The sequence takes its value from the second expression.
                    this.BuildExpr(ctx, sequentialMatch.Value.Item1);
                    value = this.BuildExpr(ctx, sequentialMatch.Value.Item2);
                }
                else if ((ifThenElseMatch = PatternsModule.IfThenElsePattern(expr)) != null)
                {
                    // The whole conditional, including its condition, is built inside one scoped
                    // block. ExprValueBinder supplies a curried build function that takes the
                    // context first and then the expression.
                    value = this.BuildTernaryInScope(new ExprValueBinder(this), ctx, ifThenElseMatch.Value.Item1, ifThenElseMatch.Value.Item2, ifThenElseMatch.Value.Item3);
                }
                else if ((whileLoopMatch = PatternsModule.WhileLoopPattern(expr)) != null)
                {
                    // Condition and body are built inside one scoped block, the same way as for
                    // the conditional.
                    value = this.BuildBinaryInScope(new ExprValueThunk(this), ctx, whileLoopMatch.Value.Item1, whileLoopMatch.Value.Item2);
                }
                else if ((forLoopMatch = PatternsModule.ForIntegerRangeLoopPattern(expr)) != null)
                {
                    // A pending __unroll request (read once) copies the body per index instead.
                    value = ctx.UnrollFlag
                        ? this.EmitCountedLoop(new OptimizedExpressionBuildFunc(this), ctx, forLoopMatch.Value.Item1, forLoopMatch.Value.Item2, forLoopMatch.Value.Item3, forLoopMatch.Value.Item4)
                        : this.EmitRangeLoop(new OptimizedExpressionBuildFuncAlt(this), ctx, forLoopMatch.Value.Item1, forLoopMatch.Value.Item2, forLoopMatch.Value.Item3, forLoopMatch.Value.Item4);
                }
                else if ((propertyGetMatch = PatternsModule.PropertyGetPattern(expr)) != null)
                {
                    // The order matches a call: the optional receiver, then the index arguments
                    // (an empty list for a plain property), then the property builder.
                    FSharpOption<IRValue> instance = OptionModule.Map<FSharpExpr, IRValue>(new ExprValueDispatcher(this, ctx), propertyGetMatch.Value.Item1);
                    FSharpList<IRValue> indices = ListModule.Map<FSharpExpr, IRValue>(new ExprValueForwarder(this, ctx), propertyGetMatch.Value.Item3);
                    value = IRPropertyGetBuilder.Instance.Build(new ExprValueInvoker(this, ctx), ctx, instance, propertyGetMatch.Value.Item2, indices);
                }
                else if ((propertySetMatch = PatternsModule.PropertySetPattern(expr)) != null)
                {
                    FSharpOption<IRValue> instance = OptionModule.Map<FSharpExpr, IRValue>(new ExprValueRelay(this, ctx), propertySetMatch.Value.Item1);
                    FSharpList<IRValue> indices = ListModule.Map<FSharpExpr, IRValue>(new ExprValueRouter(this, ctx), propertySetMatch.Value.Item3);
                    // The assigned value is built after the receiver and the indices, so for
                    // obj.[i] <- v the order is obj, then i, then v.
                    IRValue assigned = this.BuildExpr(ctx, propertySetMatch.Value.Item4);
                    value = IRPropertySetBuilder.Instance.Build(new ExprValueHandler(this, ctx), ctx, instance, propertySetMatch.Value.Item2, indices, assigned);
                }
                else if ((fieldGetMatch = PatternsModule.FieldGetPattern(expr)) != null)
                {
                    FSharpOption<IRValue> instance = OptionModule.Map<FSharpExpr, IRValue>(new ExprValueTranslator(this, ctx), fieldGetMatch.Value.Item1);
                    // Unlike the other member cases, no build closure is passed here. The field
                    // builder receives only the built receiver and the FieldInfo.
                    value = IRFieldGetBuilder.Instance.Build(ctx, instance, fieldGetMatch.Value.Item2);
                }
                else if ((fieldSetMatch = PatternsModule.FieldSetPattern(expr)) != null)
                {
                    FSharpOption<IRValue> instance = OptionModule.Map<FSharpExpr, IRValue>(new ExprValueMapper(this, ctx), fieldSetMatch.Value.Item1);
                    // The value is built after the receiver: for o.f <- v, o is built first and
                    // then v.
                    IRValue assigned = this.BuildExpr(ctx, fieldSetMatch.Value.Item3);
                    value = IRFieldSetBuilder.Instance.Build(new ExprValueEmitter(this, ctx), ctx, instance, fieldSetMatch.Value.Item2, assigned);
                }
                else if ((lambdasMatch = DerivedPatternsModule.LambdasPattern(expr)) != null)
                {
                    // The body is not built here: the lambda value builds it when applied.
                    value = IRCommonInstructionBuilder.Instance.BuildLambda(ctx, expr, lambdasMatch.Value.Item1, lambdasMatch.Value.Item2, new ExprValueConverter(this, ctx));
                }
                else if ((applicationsMatch = DerivedPatternsModule.ApplicationsPattern(expr)) != null)
                {
                    // The function is built before any argument. Arguments keep the grouping from
                    // the quotation, so f a b (c, d) gives the groups [a], [b] and [c; d], and
                    // ExprListMapper builds each group.
                    IRValue function = this.BuildExpr(ctx, applicationsMatch.Value.Item1);
                    FSharpList<FSharpList<IRValue>> arguments = ListModule.Map<FSharpList<FSharpExpr>, FSharpList<IRValue>>(new ExprListMapper(this, ctx), applicationsMatch.Value.Item2);
                    value = IRCommonInstructionBuilder.Instance.BuildApplication(ctx, function, arguments);
                }
                else if ((newObjectMatch = PatternsModule.NewObjectPattern(expr)) != null)
                {
                    ConstructorInfo constructor = newObjectMatch.Value.Item1;
                    // Arguments are built before the IR type. The type comes from the
                    // constructor's ReflectedType, the type through which the ConstructorInfo was
                    // obtained.
                    FSharpList<IRValue> arguments = ListModule.Map<FSharpExpr, IRValue>(new ExprValueResolver(this, ctx), newObjectMatch.Value.Item2);
                    IRType type = IRTypeBuilder.Instance.Build(ctx, constructor.ReflectedType);
                    value = IRNewObjectBuilder.Instance.Build(new ExprValueProducer(this, ctx), ctx, type, constructor, arguments);
                }
                else if ((newRecordMatch = PatternsModule.NewRecordPattern(expr)) != null)
                {
                    // Record fields are built in the order the quotation lists them, then passed
                    // to BuildStructNew with the record's IR type.
                    FSharpList<IRValue> fields = ListModule.Map<FSharpExpr, IRValue>(new ExprValueGenerator(this, ctx), newRecordMatch.Value.Item2);
                    IRType type = IRTypeBuilder.Instance.Build(ctx, newRecordMatch.Value.Item1);
                    value = IRCommonInstructionBuilder.Instance.BuildStructNew(ctx, type, fields);
                }
                else if ((newTupleMatch = PatternsModule.NewTuplePattern(expr)) != null)
                {
                    FSharpList<IRValue> items = ListModule.Map<FSharpExpr, IRValue>(new ExprValueBuilderStep(this, ctx), newTupleMatch.Value);
                    value = IRCommonInstructionBuilder.Instance.BuildTupleNew(ctx, items);
                }
                else if ((newArrayMatch = PatternsModule.NewArrayPattern(expr)) != null)
                {
                    // Here the type is built before the elements. Item1 is the element type
                    // reported by NewArrayPattern.
                    IRType type = IRTypeBuilder.Instance.Build(ctx, newArrayMatch.Value.Item1);
                    FSharpList<IRValue> elements = ListModule.Map<FSharpExpr, IRValue>(new ExprValueAssembler(this, ctx), newArrayMatch.Value.Item2);
                    value = IRCommonInstructionBuilder.Instance.BuildArrayNew(ctx, type, elements);
                }
                else if ((tupleGetMatch = PatternsModule.TupleGetPattern(expr)) != null)
                {
                    IRValue tuple = this.BuildExpr(ctx, tupleGetMatch.Value.Item1);
                    // Item2 is the zero-based item index reported by TupleGetPattern.
                    value = IRCommonInstructionBuilder.Instance.BuildTupleItemGet(ctx, tuple, tupleGetMatch.Value.Item2);
                }
                else if ((defaultValueMatch = PatternsModule.DefaultValuePattern(expr)) != null)
                {
                    IRType type = IRTypeBuilder.Instance.Build(ctx, defaultValueMatch.Value);
                    value = IRCommonInstructionBuilder.Instance.BuildDefaultValue(ctx, type);
                }
                else
                {
                    // Any node that none of the patterns match goes here. The generic result type
                    // lets the call stand where a value is expected.
                    value = this.ThrowUnsupported<IRValue>(ctx, expr);
                }

                // The location is popped before TryExpr is set, so the location stack is back to
                // its state on entry when the caller continues.
                ctx.PopSourceLocation();
                // This overwrites whatever a nested build set. In a; b, the value built for b is
                // first tagged with b and then with the whole sequence expression here, so a value
                // that passes upward ends up tagged with the outermost expression that returned
                // it.
                value.Properties.TryExpr = FSharpOption<FSharpExpr>.Some(expr);
                return value;
            }

            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal T InScopedBlock<T>(IRModuleBuildingContext ctx, FSharpFunc<Unit, T> body)
            {
                // The debug block opens before the variable scope, and the two close in reverse
                // order so they stay nested. The body's result passes through unchanged.
                ctx.CurrentIRFunctionBuildingContext.IncreaseDIBlock();
                ctx.CurrentIRFunctionBuildingContext.IncreaseVariableScope();
                T a = body.Invoke(null);
                ctx.CurrentIRFunctionBuildingContext.DecreaseVariableScope();
                ctx.CurrentIRFunctionBuildingContext.DecreaseDIBlock();
                return a;
            }

            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal FSharpOption<IntPtr> TryGetNativeHandle(IRModuleBuildingContext ctx, IntPtr source)
            {
                int i;
                // Picks a flag from Licensing.EmbeddedData according to the DiagnosticInfo tag:
                // one for debug info, one for line info, one for any other case. A zero flag
                // returns None without calling LLVMInterop.
                switch (ctx.CompileOptions.DiagnosticInfo.Tag) {
                case DiagnosticInfo.Tags.DebugInfo:
                    i = Licensing.EmbeddedData.ReadInt32(116835);
                    break;
                case DiagnosticInfo.Tags.LineInfo:
                    i = Licensing.EmbeddedData.ReadInt32(116839);
                    break;
                default:
                    i = Licensing.EmbeddedData.ReadInt32(116831);
                    break;
                }
                if (i != 0) {
                    FSharpOption<IntPtr> elem;
                    try {
                        // Takes the last instruction of source. If there is one and it has
                        // metadata, the metadata of the kind read from embedded data is returned.
                        // A zero pointer, missing metadata or any exception along the way each
                        // give None.
                        IntPtr intPtr = LLVMInterop.GetLastInstruction.Value.Invoke(source);
                        if (intPtr != IntPtr.Zero) {
                            int num = LLVMInterop.HasMetadata.Value.Invoke(intPtr);
                            if (num != 0) {
                                elem = FSharpOption<IntPtr>.Some(LLVMInterop.GetMetadata.Value.Invoke(intPtr, (uint)Licensing.EmbeddedData.ReadInt32(116843)));
                            } else {
                                elem = null;
                            }
                        } else {
                            elem = null;
                        }
                    } catch (Exception) {
                        elem = null;
                    }
                    return elem;
                } else {
                    return null;
                }
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal IRValue BuildTernaryInScope(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condition, FSharpExpr thenExpr, FSharpExpr elseExpr)
            {
                IRInstructionBuilder a = this;
                // Wraps the building of the if/else in a scoped block. The thunk carries build,
                // the three expressions and this builder.
                return a.InScopedBlock<IRValue>(ctx, new IfElseBuildThunk(this, build, ctx, condition, thenExpr, elseExpr));
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal IRValue BuildBinaryInScope(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condition, FSharpExpr body)
            {
                IRInstructionBuilder a = this;
                // Does the same for a while loop, with only the condition and the body in the
                // thunk.
                return a.InScopedBlock<IRValue>(ctx, new WhileLoopBuildThunk(this, build, ctx, condition, body));
            }
        }
    }
}
