/*
 * Turns builder functions that take an expression converter, then a module context, an IR type, a
 * constructor and an IR argument list, into F# closure objects that can be applied one argument at
 * a time. Three parallel chains of wrappers do the currying: each wrapper stores one inner curried
 * function, and its Invoke passes on a single argument and returns the next wrapper, until the
 * last one yields an optional IRValue. On the way, the generic type and constructor arguments are
 * upcast to IRType and ConstructorInfo. Three four-argument closures instead hold a converter and
 * an IRNewObjectBuilder and forward straight to one of the builder's Try methods. Wrappers share
 * nothing but the functions and builder they capture, and arguments must arrive in the fixed order
 * converter, context, type, constructor, list.
 */
namespace Alea
{
    public static partial class Builders
    {
        internal partial class NewObjectBuilderAdapter<TType, TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> where TType : global::Alea.Constructs.IRType where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Applies the expression converter to the builder held in this.builder through
            /// BuildNewObjectCurried. The result is returned as a function over the generic TType
            /// and TConstructor, so callers holding narrower IR type or constructor types can apply
            /// it directly.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> exprBuilder)
            {
                // Only the converter is fixed at this point; the context, type, constructor and
                // argument list are supplied later through the returned adapter, in that order.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> contextFunction = global::Alea.Builders.BuildNewObjectCurried(this.builder, exprBuilder);

                // A new adapter is allocated on every Invoke, so calling this twice with the same
                // converter also calls BuildNewObjectCurried twice.
                return new global::Alea.Builders.ContextTypedConstructorAdapter<TType, TConstructor>(contextFunction);
            }

        }

        /// <summary>
        /// Takes all four remaining arguments at once and derives from the FSharp.Core optimized
        /// four-argument closure. A caller that passes context, type, constructor and list together
        /// reaches the override below directly, while one-at-a-time application is left to the base
        /// class.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectContextApply : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Alea.Constructs.IRType, global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Converter passed along to TryBuildFromCustomAttributes on every call. Like every
            /// captured field in this file, it is hidden from debugger variable views.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> ExprConverter;

            /// <summary>
            /// Builder whose TryBuildFromCustomAttributes produces the result; the @ prefix is
            /// needed because this is a C# keyword.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRNewObjectBuilder @this;

            /// <summary>
            /// Both captures are stored exactly as given, with no null checks, so a null builder
            /// shows up only when Invoke dereferences it.
            /// </summary>
            internal NewObjectContextApply(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> exprConverter, global::Alea.Builders.IRNewObjectBuilder builder)
            {
                this.ExprConverter = exprConverter;
                this.@this = builder;
            }

            /// <summary>
            /// The converter goes first, then ctx, irType, info and irParams, unchanged and in that
            /// order. Whatever option the builder returns, None included, reaches the caller as is.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Alea.IRModuleBuildingContext ctx, global::Alea.Constructs.IRType irType, global::System.Reflection.ConstructorInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams)
            {
                // There is no exception handling here, so anything the builder throws propagates
                // to whoever applied the closure.
                return this.@this.TryBuildFromCustomAttributes(this.ExprConverter, ctx, irType, info, irParams);
            }
        }

        /// <summary>
        /// Last link of the chain started by NewObjectExprContextApply; by now the converter,
        /// context, type and constructor are all fixed inside ArgsFunction.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectArgsApply : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Function that still expects only the IR argument list and returns the optional
            /// IRValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> ArgsFunction;

            /// <summary>
            /// The function is stored as given; replacing the public field later changes what every
            /// subsequent Invoke calls.
            /// </summary>
            internal NewObjectArgsApply(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> argsFunction)
            {
                this.ArgsFunction = argsFunction;
            }

            /// <summary>
            /// An empty argument list is forwarded like any other list; whether an empty list is
            /// accepted depends only on ArgsFunction.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
            {
                return this.ArgsFunction.Invoke(args);
            }

        }

        /// <summary>
        /// Accepts a constructor typed as TConstructor, which is constrained to ConstructorInfo.
        /// Callers with a more specific reflection type can therefore apply it without converting
        /// first. Like its siblings it is marked serializable, so serializing an instance also
        /// serializes CtorFunction.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectCtorApply<TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Inner function typed over plain ConstructorInfo, returning a function that still
            /// wants the argument list.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> CtorFunction;

            internal NewObjectCtorApply(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> ctorFunction)
            {
                this.CtorFunction = ctorFunction;
            }

            /// <summary>
            /// Each call applies CtorFunction once and allocates a fresh NewObjectArgsApply.
            /// Applying two constructors to the same instance gives two list functions that share
            /// only CtorFunction.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> Invoke(TConstructor ctor)
            {
                // The cast through object is a reference upcast that the TConstructor constraint
                // guarantees to succeed. A null ctor passes through as null.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> argsFunction = this.CtorFunction.Invoke((global::System.Reflection.ConstructorInfo)((object)ctor));

                // Wrapping keeps the chain's result typed as an F# function object, so the
                // caller's final Invoke with the list goes through NewObjectArgsApply.
                return new global::Alea.Builders.NewObjectArgsApply(argsFunction);
            }

        }

        /// <summary>
        /// Stage that receives the IR type. It turns the inner IRType-based function into one over
        /// TType, and on Invoke hands over a constructor-stage wrapper.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectTypeApply<TType, TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> where TType : global::Alea.Constructs.IRType where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Curried function over plain IRType; it is what the context stage produced for one
            /// particular context.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> TypeFunction;

            internal NewObjectTypeApply(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> typeFunction)
            {
                this.TypeFunction = typeFunction;
            }

            /// <summary>
            /// The same IR type may be applied several times; each call reruns TypeFunction.Invoke
            /// and builds a separate constructor wrapper.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> Invoke(TType irType)
            {
                // Upcast from TType to IRType, guaranteed by the class constraint, so the inner
                // function never sees the generic parameter.
                global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> ctorFunction = this.TypeFunction.Invoke((global::Alea.Constructs.IRType)((object)irType));

                return new global::Alea.Builders.NewObjectCtorApply<TConstructor>(ctorFunction);
            }

        }

        /// <summary>
        /// Stage that receives the module building context, the first argument after the converter.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectContextTypeApply<TType, TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> where TType : global::Alea.Constructs.IRType where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Context-first curried function returned by BuildNewObjectExprCurried for one builder
            /// and converter.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> ContextFunction;

            internal NewObjectContextTypeApply(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> contextFunction)
            {
                this.ContextFunction = contextFunction;
            }

            /// <summary>
            /// The context is passed to ContextFunction as soon as it arrives, so anything that
            /// function computes from the context happens here, before the type, constructor or
            /// list are known.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> Invoke(global::Alea.IRModuleBuildingContext context)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> typeFunction = this.ContextFunction.Invoke(context);

                // The type parameters are carried forward unchanged, so every later stage keeps
                // the caller's narrower types.
                return new global::Alea.Builders.NewObjectTypeApply<TType, TConstructor>(typeFunction);
            }

        }

        /// <summary>
        /// Entry point of this chain. It holds only the IRNewObjectBuilder, and the expression
        /// converter is its first argument.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectExprContextApply<TType, TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> where TType : global::Alea.Constructs.IRType where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Builder passed to BuildNewObjectExprCurried each time a converter is applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRNewObjectBuilder @this;

            internal NewObjectExprContextApply(global::Alea.Builders.IRNewObjectBuilder builder)
            {
                this.@this = builder;
            }

            /// <summary>
            /// Worked trace: for f = new NewObjectExprContextApply&lt;T, C&gt;(b), f.Invoke(conv)
            /// gives a NewObjectContextTypeApply, .Invoke(ctx) a NewObjectTypeApply, .Invoke(t) a
            /// NewObjectCtorApply, .Invoke(ci) a NewObjectArgsApply, and .Invoke(args) the final
            /// option. That is five calls and four wrapper allocations.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> exprBuilder)
            {
                // Only the returned context-first function is kept; the converter is not stored by
                // this class, so it lives on only inside what BuildNewObjectExprCurried returns.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> contextFunction = global::Alea.Builders.BuildNewObjectExprCurried(this.@this, exprBuilder);

                return new global::Alea.Builders.NewObjectContextTypeApply<TType, TConstructor>(contextFunction);
            }

        }

        /// <summary>
        /// Four-argument closure like NewObjectContextApply, but it forwards to
        /// TryBuildFromReflectedTypeAttributes. Here too, passing all four arguments together
        /// reaches the override without intermediate closures.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectExprContextPair : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Alea.Constructs.IRType, global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Converter handed to TryBuildFromReflectedTypeAttributes as its first argument on
            /// every call.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> ExprConverter;

            /// <summary>
            /// Builder whose TryBuildFromReflectedTypeAttributes produces the result.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRNewObjectBuilder @this;

            /// <summary>
            /// Stores the converter and builder as given; the argument order of this constructor
            /// matches NewObjectContextApply's.
            /// </summary>
            internal NewObjectExprContextPair(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> exprConverter, global::Alea.Builders.IRNewObjectBuilder builder)
            {
                this.ExprConverter = exprConverter;
                this.@this = builder;
            }

            /// <summary>
            /// Argument order is the same as in the other four-argument closures, so they can be
            /// swapped for one another by changing only the builder method called.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Alea.IRModuleBuildingContext ctx, global::Alea.Constructs.IRType irType, global::System.Reflection.ConstructorInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams)
            {
                // The builder's option result is passed through without inspection, so None from
                // the builder is None to the caller.
                return this.@this.TryBuildFromReflectedTypeAttributes(this.ExprConverter, ctx, irType, info, irParams);
            }
        }

        /// <summary>
        /// Last link of the chain started by NewObjectExprBinder; it only forwards the argument
        /// list to the function fixed by the earlier stages.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectArgsPartial : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Already carries the converter, context, type and constructor bound by
            /// NewObjectCtorPartial.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> ArgsFunction;

            internal NewObjectArgsPartial(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> argsFunction)
            {
                this.ArgsFunction = argsFunction;
            }

            /// <summary>
            /// The list is forwarded unchanged, whether empty or not, and the result comes straight
            /// back.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
            {
                return this.ArgsFunction.Invoke(args);
            }

        }

        /// <summary>
        /// Constructor stage of the Partial chain. It has the same shape as NewObjectCtorApply but
        /// produces NewObjectArgsPartial, so both chains stay separate types.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectCtorPartial<TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Function over plain ConstructorInfo taken from the type stage for one IR type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> CtorFunction;

            internal NewObjectCtorPartial(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> ctorFunction)
            {
                this.CtorFunction = ctorFunction;
            }

            /// <summary>
            /// Allocates one new list-stage wrapper per call; nothing is cached between calls with
            /// the same constructor.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> Invoke(TConstructor ctor)
            {
                // Upcast guaranteed by the TConstructor constraint; the inner function works only
                // with ConstructorInfo.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> argsFunction = this.CtorFunction.Invoke((global::System.Reflection.ConstructorInfo)((object)ctor));

                return new global::Alea.Builders.NewObjectArgsPartial(argsFunction);
            }

        }

        /// <summary>
        /// Type stage of the Partial chain; it takes TType and returns the constructor stage over
        /// TConstructor.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectTypePartial<TType, TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> where TType : global::Alea.Constructs.IRType where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Function over plain IRType produced by the context stage of this chain.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> TypeFunction;

            internal NewObjectTypePartial(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> typeFunction)
            {
                this.TypeFunction = typeFunction;
            }

            /// <summary>
            /// Applies the inner function to the upcast IR type and wraps what comes back, so the
            /// caller still sees TConstructor, not ConstructorInfo, as the next parameter.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> Invoke(TType irType)
            {
                // Reference upcast from TType to IRType; a null IR type passes through as null.
                global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> ctorFunction = this.TypeFunction.Invoke((global::Alea.Constructs.IRType)((object)irType));

                return new global::Alea.Builders.NewObjectCtorPartial<TConstructor>(ctorFunction);
            }

        }

        /// <summary>
        /// Context stage of the Partial chain; it holds the function returned by BindNewObjectExpr.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectContextPartial<TType, TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> where TType : global::Alea.Constructs.IRType where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Context-first curried function over plain IRType and ConstructorInfo.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> ContextFunction;

            internal NewObjectContextPartial(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> contextFunction)
            {
                this.ContextFunction = contextFunction;
            }

            /// <summary>
            /// Calls ContextFunction immediately with the context, so work it does per context
            /// happens at this step, once per call.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> Invoke(global::Alea.IRModuleBuildingContext context)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> typeFunction = this.ContextFunction.Invoke(context);

                // Carries TType and TConstructor forward so the remaining two stages accept the
                // caller's generic types.
                return new global::Alea.Builders.NewObjectTypePartial<TType, TConstructor>(typeFunction);
            }

        }

        /// <summary>
        /// Entry point of the Partial chain. Its only state is the builder, and the converter
        /// arrives as the first argument.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectExprBinder<TType, TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> where TType : global::Alea.Constructs.IRType where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Builder passed to BindNewObjectExpr each time a converter is applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRNewObjectBuilder @this;

            internal NewObjectExprBinder(global::Alea.Builders.IRNewObjectBuilder builder)
            {
                this.@this = builder;
            }

            /// <summary>
            /// Mirrors NewObjectExprContextApply.Invoke, but uses BindNewObjectExpr and the Partial
            /// wrappers. The result can be applied to context, type, constructor and list in turn.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<TType, global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> exprBuilder)
            {
                // Each converter gives its own context function; calling Invoke twice with one
                // converter calls BindNewObjectExpr twice.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> contextFunction = global::Alea.Builders.BindNewObjectExpr(this.@this, exprBuilder);

                // Only the returned function is captured; this wrapper does not refer back to the
                // builder or the converter.
                return new global::Alea.Builders.NewObjectContextPartial<TType, TConstructor>(contextFunction);
            }

        }

        /// <summary>
        /// Third four-argument closure; it forwards to TryBuildAsReflectedCall with the same
        /// argument order as the other two.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectExprPair : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Alea.Constructs.IRType, global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Converter passed first to TryBuildAsReflectedCall.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> ExprConverter;

            /// <summary>
            /// Builder whose TryBuildAsReflectedCall produces the result.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRNewObjectBuilder @this;

            /// <summary>
            /// Stores both captures without validation; a null builder only fails when Invoke runs.
            /// </summary>
            internal NewObjectExprPair(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> exprConverter, global::Alea.Builders.IRNewObjectBuilder builder)
            {
                this.ExprConverter = exprConverter;
                this.@this = builder;
            }

            /// <summary>
            /// ctx, irType, info and irParams are forwarded unchanged, and the option from
            /// TryBuildAsReflectedCall is returned without inspection.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Alea.IRModuleBuildingContext ctx, global::Alea.Constructs.IRType irType, global::System.Reflection.ConstructorInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams)
            {
                return this.@this.TryBuildAsReflectedCall(this.ExprConverter, ctx, irType, info, irParams);
            }
        }

        /// <summary>
        /// List stage of the Binder chain. Once the constructor is bound, it forwards the argument
        /// list to the remaining function.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectArgsBinder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Function fixed by NewObjectCtorBinder that still expects only the IR argument list.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> ArgsFunction;

            internal NewObjectArgsBinder(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> argsFunction)
            {
                this.ArgsFunction = argsFunction;
            }

            /// <summary>
            /// Passes the list straight through; both the result and any exception come from
            /// ArgsFunction.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> args)
            {
                return this.ArgsFunction.Invoke(args);
            }

        }

        /// <summary>
        /// Constructor stage of the Binder chain; it accepts TConstructor and returns a
        /// NewObjectArgsBinder.
        /// </summary>
        [global::System.Serializable]
        internal class NewObjectCtorBinder<TConstructor> : global::Microsoft.FSharp.Core.FSharpFunc<TConstructor, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> where TConstructor : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Function over plain ConstructorInfo, returning the list-stage function.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> CtorFunction;

            internal NewObjectCtorBinder(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> ctorFunction)
            {
                this.CtorFunction = ctorFunction;
            }

            /// <summary>
            /// Applies the upcast constructor once per call and wraps the result in a new
            /// list-stage object.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> Invoke(TConstructor ctor)
            {
                // Upcast through object that the TConstructor constraint guarantees to succeed;
                // null passes through unchanged.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> argsFunction = this.CtorFunction.Invoke((global::System.Reflection.ConstructorInfo)((object)ctor));

                // Keeps the final stage typed as an FSharpFunc over the argument list, so callers
                // finish the chain with one more Invoke.
                return new global::Alea.Builders.NewObjectArgsBinder(argsFunction);
            }

        }

        [global::System.Serializable]
        internal partial class CtorInvokerWithType<a, b> : global::Microsoft.FSharp.Core.FSharpFunc<a, global::Microsoft.FSharp.Core.FSharpFunc<b, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> where a : global::Alea.Constructs.IRType where b : global::System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Curried function over the base types IRType and ConstructorInfo. The class's own
            /// function type is over a and b, which are constrained to exactly those base types.
            /// Like the other captured fields, it is hidden from debugger views.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.ConstructorInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> InnerBuilder;
        }
    }
}
