/*
 * Wraps calls to IRInstructionBuilder.BuildInstruction in F# function objects, so that F# code
 * taking a function can turn quotation expressions into IR values. Most classes capture a builder
 * and an IRModuleBuildingContext, then forward each expression with that pair. The three
 * ContextExprValue classes capture only the builder and take the context on every call.
 * DeferredExprValue also captures one expression and builds it only when invoked with unit.
 * ApplicationArgumentBuilder converts a whole argument list by mapping an ExprValueMapper over it.
 * All closures made from the same builder and context send their work to that same pair.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class CallReceiverBuilder : FSharpFunc<FSharpExpr, IRValue>
        {
            /// <summary>
            /// Stores the builder and context that every later Invoke uses. Nothing is checked
            /// here, so a bad argument only shows up once Invoke runs.
            /// </summary>
            internal CallReceiverBuilder(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            /// <summary>
            /// Builds the IR value for a call's receiver expression using the captured context. It
            /// adds nothing to what BuildInstruction returns.
            /// </summary>
            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Serializable with public fields, so whatever is assigned to Builder and Context is the
        /// state that gets carried along.
        /// </summary>
        [Serializable]
        internal class CallArgumentBuilder : FSharpFunc<FSharpExpr, IRValue>
        {
            /// <summary>
            /// Public and writable: assigning a new builder or context after construction changes
            /// the target of every later Invoke.
            /// </summary>
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal CallArgumentBuilder(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            /// <summary>
            /// Forwards each argument expression unchanged, so argument lowering behaves exactly
            /// like any other expression in the same context.
            /// </summary>
            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Does the same delegation for the expression that names a call's target.
        /// </summary>
        [Serializable]
        internal class CallTargetBuilder : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal CallTargetBuilder(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            /// <summary>
            /// Returns the builder's result directly. Any exception from BuildInstruction
            /// propagates to the caller.
            /// </summary>
            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Derives from OptimizedClosures.FSharpFunc, so an F# caller that supplies both arguments
        /// at once reaches the two-argument Invoke directly instead of going through a partial
        /// application.
        /// </summary>
        [Serializable]
        internal class ContextExprValueFunc : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpExpr, IRValue>
        {
            /// <summary>
            /// Only the builder is captured, so a single instance can serve several contexts.
            /// </summary>
            public IRInstructionBuilder Builder;

            internal ContextExprValueFunc(IRInstructionBuilder builder)
            {
                Builder = builder;
            }

            /// <summary>
            /// The context comes in on each call, so the caller decides which module-building state
            /// the expression is built against.
            /// </summary>
            public override IRValue Invoke(IRModuleBuildingContext context, FSharpExpr expr)
            {
                return Builder.BuildInstruction(context, expr);
            }
        }

        /// <summary>
        /// Behaves the same as ContextExprValueFunc: it takes the context per call and forwards it
        /// to the captured builder.
        /// </summary>
        [Serializable]
        internal class ContextExprValueBuilder : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;

            internal ContextExprValueBuilder(IRInstructionBuilder builder)
            {
                Builder = builder;
            }

            /// <summary>
            /// Passes both arguments through in order, context first and expression second,
            /// matching BuildInstruction's parameters.
            /// </summary>
            public override IRValue Invoke(IRModuleBuildingContext context, FSharpExpr expr)
            {
                return Builder.BuildInstruction(context, expr);
            }
        }

        /// <summary>
        /// A third two-argument variant with the same forwarding behaviour.
        /// </summary>
        [Serializable]
        internal class ContextExprValueEmitter : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;

            internal ContextExprValueEmitter(IRInstructionBuilder builder)
            {
                Builder = builder;
            }

            public override IRValue Invoke(IRModuleBuildingContext context, FSharpExpr expr)
            {
                return Builder.BuildInstruction(context, expr);
            }
        }

        /// <summary>
        /// Fixes the context at construction. Calls made through this object cannot switch contexts
        /// unless the Context field is reassigned.
        /// </summary>
        [Serializable]
        internal class ExprValueEmitter : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueEmitter(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            /// <summary>
            /// Example: with context c, Invoke(e) returns exactly Builder.BuildInstruction(c, e).
            /// </summary>
            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Same one-argument delegation as ExprValueEmitter.
        /// </summary>
        [Serializable]
        internal class ExprValueLowering : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueLowering(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Repeats the pattern: the builder and context are captured once and every expression is
        /// forwarded.
        /// </summary>
        [Serializable]
        internal class ExprValueGenerator : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueGenerator(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Another captured-pair closure. The name has no effect on what Invoke does.
        /// </summary>
        [Serializable]
        internal class ExprValueCompiler : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueCompiler(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Forwards expressions to BuildInstruction with the context held in the Context field.
        /// </summary>
        [Serializable]
        internal class ExprValueEvaluator : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueEvaluator(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Same forwarding; the result is whatever IRValue the builder produces.
        /// </summary>
        [Serializable]
        internal class ExprValueResolver : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueResolver(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Single-argument closure with the same captured builder and context.
        /// </summary>
        [Serializable]
        internal class ExprValueRewriter : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueRewriter(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Delegates each expression to the builder with its stored context.
        /// </summary>
        [Serializable]
        internal class ExprValueMaterializer : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueMaterializer(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Identical delegation for use wherever a function from expression to IRValue is expected.
        /// </summary>
        [Serializable]
        internal class ExprValueAssembler : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueAssembler(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Captured-pair closure; calling it twice with one expression calls BuildInstruction
        /// twice.
        /// </summary>
        [Serializable]
        internal class ExprValueProducer : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueProducer(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Holds one expression and delays building it until the closure is applied to unit.
        /// </summary>
        [Serializable]
        internal class DeferredExprValue : FSharpFunc<Unit, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;
            /// <summary>
            /// Fixed at construction; every invocation builds this same expression.
            /// </summary>
            public FSharpExpr Expression;

            internal DeferredExprValue(IRInstructionBuilder builder, IRModuleBuildingContext context, FSharpExpr expression)
            {
                Builder = builder;
                Context = context;
                Expression = expression;
            }

            /// <summary>
            /// The result is not cached. Each call runs BuildInstruction again, so invoking twice
            /// builds the expression twice.
            /// </summary>
            public override IRValue Invoke(Unit unit)
            {
                return Builder.BuildInstruction(Context, Expression);
            }
        }

        /// <summary>
        /// Element function that ApplicationArgumentBuilder uses when mapping over argument lists.
        /// </summary>
        [Serializable]
        internal class ExprValueMapper : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueMapper(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Turns a list of argument expressions into a list of IR values in the captured context.
        /// </summary>
        [Serializable]
        internal class ApplicationArgumentBuilder : FSharpFunc<FSharpList<FSharpExpr>, FSharpList<IRValue>>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ApplicationArgumentBuilder(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            /// <summary>
            /// Allocates a fresh ExprValueMapper on each call with the current Builder and Context
            /// fields. Example: [a; b] becomes [BuildInstruction(Context, a);
            /// BuildInstruction(Context, b)], keeping length and positions. An empty list returns
            /// an empty list without calling the builder.
            /// </summary>
            public override FSharpList<IRValue> Invoke(FSharpList<FSharpExpr> exprs)
            {
                return ListModule.Map<FSharpExpr, IRValue>(new ExprValueMapper(Builder, Context), exprs);
            }
        }

        /// <summary>
        /// Another single-argument forwarding closure over the captured builder and context.
        /// </summary>
        [Serializable]
        internal class ExprValueSelector : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueSelector(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Forwards each expression it receives, using the context set at construction.
        /// </summary>
        [Serializable]
        internal class ExprValueSequencer : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueSequencer(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        /// <summary>
        /// Same delegation, so code expecting FSharpFunc&lt;FSharpExpr, IRValue&gt; can be handed
        /// this builder and context.
        /// </summary>
        [Serializable]
        internal class ExprValueAdapter : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ExprValueAdapter(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return Builder.BuildInstruction(Context, expr);
            }
        }

        [Serializable]
        internal partial class ExprValueBinder : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            /// <summary>
            /// Captures the builder and context for ExprValueBinder. Like the other constructors,
            /// it stores them without checking.
            /// </summary>
            internal ExprValueBinder(IRInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }
        }
    }
}
