/*
 * Builds curried F# function values for IR object construction: each takes an expression
 * converter, then a module-building context, an IR type, a constructor and a list of IR
 * parameters, and returns an optional IR value. In one chain, DeclaringTypeAttributesBuilderFunc
 * captures the builder and creates a NewObjectInvokeClosure per converter. BuildingContextClosure,
 * TypeClosure, ConstructorClosure and ParamsListClosure then peel off one argument each, and the
 * builder's TryBuildFromDeclaringTypeAttributes runs only when the parameter list, the last
 * argument, is applied. ConstructorCallBuildClosure and the Forwarder classes have the same
 * stage-by-stage shape and end in TryBuildConstructorCall. Each wrapper is generic over a, b and c
 * and accepts the narrower types, passing them on as their base types. The converter and builder
 * are captured once and shared by every later application.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class BuilderCapture<a, b, c> : FSharpFunc<FSharpFunc<FSharpExpr,Constructs.IRValue>,FSharpFunc<a,FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>>> where a : Contexts.IRModuleBuildingContext where b : Constructs.IRType where c : ConstructorInfo
        {
            /// <summary>
            /// Entry stage for the path built through NewObjectBuildClosure: it takes a converter and returns
            /// a function curried over context, IR type, constructor and parameters, ending in an
            /// optional IR value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a,FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr,Constructs.IRValue> arg00)
            {
                // NewObjectBuildClosure takes the builder and converter once, here; the
                // result is shared by every call made through the returned ContextCurry, so the
                // converter is fixed at this stage and cannot change per construction.
                FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> clo1 = new NewObjectBuildClosure(arg00, Builder);
                return new ContextCurry<a, b, c>(clo1);
            }
        }
        
        /// <summary>
        /// Holds the converter and builder, and exposes the four IR arguments as one multi-argument
        /// Invoke. Because it derives from OptimizedClosures, applying it one argument at a time
        /// gathers the arguments in partial-application closures. The four-argument Invoke below is
        /// reached only when the parameter list arrives.
        /// </summary>
        [Serializable]
        internal class NewObjectInvokeClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext,Constructs.IRType,System.Reflection.ConstructorInfo,FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Converter from quotation expressions to IR values, handed unchanged to the builder
            /// on every call. The attribute only hides it from debugger variable views; it stays an
            /// ordinary public field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr,Constructs.IRValue> ExprConverter;
            /// <summary>
            /// Builder that does all the work; this closure adds no logic beyond fixing the
            /// argument order.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRNewObjectBuilder Builder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NewObjectInvokeClosure(FSharpFunc<FSharpExpr,Constructs.IRValue> exprConverter, Builders.IRNewObjectBuilder builder)
                : base()
            {
                ExprConverter = exprConverter;
                Builder = builder;
            }
            
            /// <summary>
            /// Runs once all four arguments are present, whether they came in one call or through
            /// the single-argument wrappers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, Constructs.IRType irType, System.Reflection.ConstructorInfo constructor, FSharpList<Constructs.IRValue> irParams)
            {
                // The option the builder returns, including None, is returned as is, so whether a
                // value is produced is decided entirely by the builder.
                return Builder.TryBuildFromDeclaringTypeAttributes(ExprConverter, context, irType, constructor, irParams);
            }
        }
        
        /// <summary>
        /// Last stage of the attribute chain: it takes the IR parameter list and completes the
        /// partial application captured by the constructor stage.
        /// </summary>
        [Serializable]
        internal class ParamsListClosure : FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Partial application that already carries the context, IR type and constructor; only
            /// the parameter list is missing.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamsListClosure(FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>> clo4)
                : base()
            {
                Inner = clo4;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> arg40)
            {
                // The list is forwarded without inspection. Applying it supplies the fourth
                // argument and triggers the builder call.
                return Inner.Invoke(arg40);
            }
        }
        
        /// <summary>
        /// Constructor stage, generic in c so the chain can be typed as FSharpFunc&lt;c,...&gt;. C#
        /// classes are invariant, so the inner FSharpFunc&lt;ConstructorInfo,...&gt; cannot be
        /// returned as that type and must be wrapped.
        /// </summary>
        [Serializable]
        internal class ConstructorClosure<c> : FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> where c : System.Reflection.ConstructorInfo
        {
            /// <summary>
            /// Partial application holding the context and IR type, waiting for a constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstructorClosure(FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> clo3)
                : base()
            {
                Inner = clo3;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>> Invoke(c arg30)
            {
                // Passing arg30 widens it from c to ConstructorInfo. The inner call only records
                // the constructor and returns the next partial application; no IR is built yet.
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> clo4 = Inner.Invoke(arg30);
                // The partial application is wrapped rather than returned, so every stage of this
                // chain is one of these serializable closure types.
                return new ParamsListClosure(clo4);
            }
        }
        
        /// <summary>
        /// IR type stage: it accepts b, any IRType subtype, and passes it to the inner function
        /// typed on IRType itself.
        /// </summary>
        [Serializable]
        internal class TypeClosure<b, c> : FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> where b : Constructs.IRType where c : ConstructorInfo
        {
            /// <summary>
            /// Partial application holding only the context.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeClosure(FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> clo2)
                : base()
            {
                Inner = clo2;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> Invoke(b arg20)
            {
                // When reached from BuildingContextClosure, Inner is the NewObjectInvokeClosure
                // already applied to the context, so this adds the IR type as the second of four
                // arguments.
                FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> clo3 = Inner.Invoke(arg20);
                // c is carried forward so the next stage keeps the caller's narrower constructor
                // type.
                return new ConstructorClosure<c>(clo3);
            }
        }
        
        /// <summary>
        /// First stage after the converter. It wraps the full four-argument closure and is the
        /// value DeclaringTypeAttributesBuilderFunc.Invoke returns.
        /// </summary>
        [Serializable]
        internal class BuildingContextClosure<a, b, c> : FSharpFunc<a,FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> where a : Contexts.IRModuleBuildingContext where b : Constructs.IRType where c : ConstructorInfo
        {
            /// <summary>
            /// The four-argument closure typed on base types; DeclaringTypeAttributesBuilderFunc
            /// supplies a NewObjectInvokeClosure here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Contexts.IRModuleBuildingContext,FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BuildingContextClosure(FSharpFunc<Contexts.IRModuleBuildingContext,FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> clo1)
                : base()
            {
                Inner = clo1;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> Invoke(a arg10)
            {
                // Applying only the context yields a partial application. The context is held, not
                // used, until the parameter list arrives.
                FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> clo2 = Inner.Invoke(arg10);
                // b and c are passed on so the returned function still accepts the caller's
                // narrower types.
                return new TypeClosure<b, c>(clo2);
            }
        }
        
        /// <summary>
        /// Entry point for the attribute path. Given the expression converter, it produces the
        /// curried four-argument function through NewObjectInvokeClosure.
        /// </summary>
        [Serializable]
        internal class DeclaringTypeAttributesBuilderFunc<a, b, c> : FSharpFunc<FSharpFunc<FSharpExpr,Constructs.IRValue>,FSharpFunc<a,FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>>> where a : Contexts.IRModuleBuildingContext where b : Constructs.IRType where c : ConstructorInfo
        {
            /// <summary>
            /// Builder captured once; every converter passed to Invoke is paired with this same
            /// instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRNewObjectBuilder Builder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DeclaringTypeAttributesBuilderFunc(Builders.IRNewObjectBuilder builder)
                : base()
            {
                Builder = builder;
            }
            
            /// <summary>
            /// For example, f.Invoke(conv).Invoke(ctx).Invoke(ty).Invoke(ctor).Invoke(ps) creates
            /// four wrappers. It ends in Builder.TryBuildFromDeclaringTypeAttributes(conv, ctx, ty,
            /// ctor, ps).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a,FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr,Constructs.IRValue> arg00)
            {
                // A new closure is created per converter, so two converters give two independent
                // chains that share only the builder.
                FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> clo1 = new NewObjectInvokeClosure(arg00, Builder);
                return new BuildingContextClosure<a, b, c>(clo1);
            }
        }
        
        /// <summary>
        /// Same shape as NewObjectInvokeClosure, but the final call goes to TryBuildConstructorCall
        /// instead of the attribute-based builder.
        /// </summary>
        [Serializable]
        internal class ConstructorCallBuildClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext,Constructs.IRType,System.Reflection.ConstructorInfo,FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Converter passed through to TryBuildConstructorCall; it is hidden from debugger
            /// views like the other captured fields.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr,Constructs.IRValue> ExprConverter;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRNewObjectBuilder Builder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstructorCallBuildClosure(FSharpFunc<FSharpExpr,Constructs.IRValue> exprConverter, Builders.IRNewObjectBuilder builder)
                : base()
            {
                ExprConverter = exprConverter;
                Builder = builder;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, Constructs.IRType irType, System.Reflection.ConstructorInfo constructor, FSharpList<Constructs.IRValue> irParams)
            {
                // The argument order matches the attribute path: converter, context, IR type,
                // constructor, parameters. The returned option, None included, passes through
                // unchanged.
                return Builder.TryBuildConstructorCall(ExprConverter, context, irType, constructor, irParams);
            }
        }
        
        /// <summary>
        /// Parameter-list stage of the Forwarder chain; its behaviour matches ParamsListClosure.
        /// </summary>
        [Serializable]
        internal class ParamsListForwarder : FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Partial application that is missing only the IR parameter list.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamsListForwarder(FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>> clo4)
                : base()
            {
                Inner = clo4;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> arg40)
            {
                // Supplying the list completes the four arguments held by the inner closure.
                return Inner.Invoke(arg40);
            }
        }
        
        /// <summary>
        /// Constructor stage of the Forwarder chain. It is generic in c because
        /// FSharpFunc&lt;ConstructorInfo,...&gt; is not assignable to FSharpFunc&lt;c,...&gt;.
        /// </summary>
        [Serializable]
        internal class ConstructorForwarder<c> : FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> where c : System.Reflection.ConstructorInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstructorForwarder(FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> clo3)
                : base()
            {
                Inner = clo3;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>> Invoke(c arg30)
            {
                // arg30 is widened to ConstructorInfo. The inner call only stores it and returns
                // the closure that waits for the parameter list.
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> clo4 = Inner.Invoke(arg30);
                // Each constructor applied creates a fresh forwarder, so reusing the returned
                // function for another constructor does not disturb earlier results.
                return new ParamsListForwarder(clo4);
            }
        }
        
        /// <summary>
        /// IR type stage of the Forwarder chain, accepting any IRType subtype b.
        /// </summary>
        [Serializable]
        internal class TypeForwarder<b, c> : FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> where b : Constructs.IRType where c : ConstructorInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeForwarder(FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> clo2)
                : base()
            {
                Inner = clo2;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>> Invoke(b arg20)
            {
                // The inner function receives arg20 as IRType and returns the partial application
                // that expects the constructor.
                FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> clo3 = Inner.Invoke(arg20);
                // c is threaded through so the constructor stage keeps the caller's generic type.
                return new ConstructorForwarder<c>(clo3);
            }
        }
        
        /// <summary>
        /// Context stage of the Forwarder chain; it wraps a four-argument closure typed on base
        /// types and starts the peeling of arguments.
        /// </summary>
        [Serializable]
        internal class ContextForwarder<a, b, c> : FSharpFunc<a,FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> where a : Contexts.IRModuleBuildingContext where b : Constructs.IRType where c : ConstructorInfo
        {
            /// <summary>
            /// Full curried function on base types; in the pattern used above it is a four-argument
            /// closure such as ConstructorCallBuildClosure.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Contexts.IRModuleBuildingContext,FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextForwarder(FSharpFunc<Contexts.IRModuleBuildingContext,FSharpFunc<Constructs.IRType,FSharpFunc<ConstructorInfo,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>> clo1)
                : base()
            {
                Inner = clo1;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>> Invoke(a arg10)
            {
                // Applying the context alone only captures it; nothing reaches the builder until
                // all four arguments are in.
                FSharpFunc<Constructs.IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> clo2 = Inner.Invoke(arg10);
                // b and c carry the caller's narrower types into the remaining stages.
                return new TypeForwarder<b, c>(clo2);
            }
        }
        
        [Serializable]
        internal partial class NewObjectBuilderFunc<a, b, c> : FSharpFunc<FSharpFunc<FSharpExpr,Constructs.IRValue>,FSharpFunc<a,FSharpFunc<b,FSharpFunc<c,FSharpFunc<FSharpList<Constructs.IRValue>,FSharpOption<Constructs.IRValue>>>>>> where a : Contexts.IRModuleBuildingContext where b : Constructs.IRType where c : ConstructorInfo
        {
            /// <summary>
            /// Builder captured at construction and used by this function's converter stage.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRNewObjectBuilder Builder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NewObjectBuilderFunc(Builders.IRNewObjectBuilder builder)
                : base()
            {
                Builder = builder;
            }
        }
    }
}
