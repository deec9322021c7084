/*
 * Wraps the constant-building operations of IRConstantBuilder as curried F# function values. A
 * phase takes a value builder (IR type and CLR object to IR value) and returns a function of
 * module context, type hint and data that yields an optional IR value. ConstantBuilderPhaseFunc
 * and ConstantBuilderContextFunc differ only in the builder method they reach, TryBuildCustom or
 * BuildFromClrValue; each wraps an uncurried three-argument invoker in one-argument adapters that
 * rebind the generic context, type and data parameters to the concrete ones.
 * ConstantValueBuilderFunc supplies a value builder bound to one module context, and PhaseInvoker
 * applies a phase to a stored value builder, context, type and object in one call. IRCallBuilder
 * exposes a lazily created singleton whose Build refuses to run before construction completes.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class ConstantBuilderCurry<a, b, c> : FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>>> where a : IRModuleBuildingContext where b : Constructs.IRType
        {
            /// <summary>
            /// Returns a function over context, type and data rather than a result: the value
            /// builder and the ConstantBuilder member are handed to a ConstantBuildApplier, and
            /// ContextArgThunk adapts that to the generic parameters a, b and c.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> valueBuilder)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>> contextFunc = new Builders.ConstantBuildApplier(valueBuilder, ConstantBuilder);
                return new Builders.ContextArgThunk<a, b, c>(contextFunc);
            }
        }

        /// <summary>
        /// Uncurried three-argument closure behind ConstantBuilderPhaseFunc, holding a value
        /// builder and the IRConstantBuilder. Because it derives from OptimizedClosures.FSharpFunc,
        /// a caller with all three arguments goes straight to Invoke. A caller giving only the
        /// context gets back a partial application waiting for hint and data, which is what
        /// ContextArgFunc relies on.
        /// </summary>
        [Serializable]
        internal class ConstantBuilderInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Constructs.IRType, object, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Value builder passed to TryBuildCustom on every call; it maps an IR type and a CLR
            /// object to an IR value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> innerFunc;
            /// <summary>
            /// Builder whose TryBuildCustom does the work; every invoker made by the same
            /// ConstantBuilderPhaseFunc shares it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRConstantBuilder constantBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantBuilderInvoker(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> innerFunc, Builders.IRConstantBuilder constantBuilder)
            {
                this.innerFunc = innerFunc;
                this.constantBuilder = constantBuilder;
            }

            /// <summary>
            /// The option from TryBuildCustom is returned as-is, so None reaches the caller
            /// unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Constructs.IRType hint, object data)
            {
                return constantBuilder.TryBuildCustom(innerFunc, ctx, hint, data);
            }
        }

        /// <summary>
        /// Innermost adapter of the TryBuildCustom chain: it accepts data typed as the generic c
        /// and forwards it as object, boxed when c is a value type.
        /// </summary>
        [Serializable]
        internal class ObjectArgFunc<c> : FSharpFunc<c, FSharpOption<Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpOption<Constructs.IRValue>> objectFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectArgFunc(FSharpFunc<object, FSharpOption<Constructs.IRValue>> objectFunc)
            {
                this.objectFunc = objectFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(c data)
            {
                return objectFunc.Invoke(data);
            }
        }

        /// <summary>
        /// Middle adapter of the TryBuildCustom chain, giving the type-hint stage a generic hint
        /// type b constrained to IRType.
        /// </summary>
        [Serializable]
        internal class IRTypeArgFunc<b, c> : FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>> where b : Constructs.IRType
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>> typeFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeArgFunc(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>> typeFunc)
            {
                this.typeFunc = typeFunc;
            }

            /// <summary>
            /// Applying typeFunc to the hint leaves a function waiting only for the data; wrapping
            /// it in ObjectArgFunc lets that data be typed as c.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<c, FSharpOption<Constructs.IRValue>> Invoke(b hint)
            {
                FSharpFunc<object, FSharpOption<Constructs.IRValue>> objectFunc = typeFunc.Invoke(hint);
                return new Builders.ObjectArgFunc<c>(objectFunc);
            }
        }

        /// <summary>
        /// Outermost adapter returned by ConstantBuilderPhaseFunc. It turns the concretely typed,
        /// partially applicable invoker into a curried function over the generic a, b and c.
        /// </summary>
        [Serializable]
        internal class ContextArgFunc<a, b, c> : FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>> where a : IRModuleBuildingContext where b : Constructs.IRType
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>> contextFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextArgFunc(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>> contextFunc)
            {
                this.contextFunc = contextFunc;
            }

            /// <summary>
            /// Passes ctx, upcast from a, to the three-argument invoker. Since only one argument is
            /// given, the F# closure base returns a partial application, which is wrapped in
            /// IRTypeArgFunc.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>> Invoke(a ctx)
            {
                FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>> typeFunc = contextFunc.Invoke(ctx);
                return new Builders.IRTypeArgFunc<b, c>(typeFunc);
            }
        }

        /// <summary>
        /// Phase that routes constant building through TryBuildCustom. Applied step by step,
        /// phase(vb)(ctx)(hint)(data) passes through ContextArgFunc, IRTypeArgFunc and
        /// ObjectArgFunc, and ends in ConstantBuilderInvoker.Invoke(ctx, hint, data), which calls
        /// TryBuildCustom(vb, ctx, hint, data).
        /// </summary>
        [Serializable]
        internal class ConstantBuilderPhaseFunc<a, b, c> : FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>>> where a : IRModuleBuildingContext where b : Constructs.IRType
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRConstantBuilder constantBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantBuilderPhaseFunc(Builders.IRConstantBuilder constantBuilder)
            {
                this.constantBuilder = constantBuilder;
            }

            /// <summary>
            /// Each application creates a fresh invoker holding this value builder; the
            /// IRConstantBuilder captured at construction is shared by all of them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> valueBuilder)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>> contextFunc = new Builders.ConstantBuilderInvoker(valueBuilder, constantBuilder);
                return new Builders.ContextArgFunc<a, b, c>(contextFunc);
            }
        }

        /// <summary>
        /// Same uncurried three-argument shape as ConstantBuilderInvoker, but each full call goes
        /// to BuildFromClrValue instead of TryBuildCustom.
        /// </summary>
        [Serializable]
        internal class ConstantBuilderInvokerWithFunc : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Constructs.IRType, object, FSharpOption<Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> innerFunc;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRConstantBuilder constantBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantBuilderInvokerWithFunc(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> innerFunc, Builders.IRConstantBuilder constantBuilder)
            {
                this.innerFunc = innerFunc;
                this.constantBuilder = constantBuilder;
            }

            /// <summary>
            /// BuildFromClrValue receives the captured value builder first, then the three
            /// arguments in the order given; its option result is returned unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Constructs.IRType hint, object data)
            {
                return constantBuilder.BuildFromClrValue(innerFunc, ctx, hint, data);
            }
        }

        /// <summary>
        /// Innermost adapter of the BuildFromClrValue chain; it forwards data of type c to the
        /// object-typed function, boxing value types.
        /// </summary>
        [Serializable]
        internal class ObjectResultFunc<c> : FSharpFunc<c, FSharpOption<Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpOption<Constructs.IRValue>> objectFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectResultFunc(FSharpFunc<object, FSharpOption<Constructs.IRValue>> objectFunc)
            {
                this.objectFunc = objectFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(c data)
            {
                return objectFunc.Invoke(data);
            }
        }

        /// <summary>
        /// Middle adapter of the BuildFromClrValue chain, typing the hint as b.
        /// </summary>
        [Serializable]
        internal class IRTypeResultFunc<b, c> : FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>> where b : Constructs.IRType
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>> typeFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeResultFunc(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>> typeFunc)
            {
                this.typeFunc = typeFunc;
            }

            /// <summary>
            /// The function obtained for this hint still waits for the data, so it is wrapped in
            /// ObjectResultFunc to accept it as c.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<c, FSharpOption<Constructs.IRValue>> Invoke(b hint)
            {
                FSharpFunc<object, FSharpOption<Constructs.IRValue>> objectFunc = typeFunc.Invoke(hint);
                return new Builders.ObjectResultFunc<c>(objectFunc);
            }
        }

        /// <summary>
        /// Outermost adapter returned by ConstantBuilderContextFunc, currying the three-argument
        /// invoker over the generic context type a.
        /// </summary>
        [Serializable]
        internal class ContextResultFunc<a, b, c> : FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>> where a : IRModuleBuildingContext where b : Constructs.IRType
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>> contextFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextResultFunc(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>> contextFunc)
            {
                this.contextFunc = contextFunc;
            }

            /// <summary>
            /// Supplies only the context, so the optimized closure returns a partial application
            /// that IRTypeResultFunc then wraps.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>> Invoke(a ctx)
            {
                FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>> typeFunc = contextFunc.Invoke(ctx);
                return new Builders.IRTypeResultFunc<b, c>(typeFunc);
            }
        }

        /// <summary>
        /// Phase that routes constant building through BuildFromClrValue.
        /// phase(vb)(ctx)(hint)(data) travels ContextResultFunc, IRTypeResultFunc and
        /// ObjectResultFunc, and ends in BuildFromClrValue(vb, ctx, hint, data).
        /// </summary>
        [Serializable]
        internal class ConstantBuilderContextFunc<a, b, c> : FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>>> where a : IRModuleBuildingContext where b : Constructs.IRType
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRConstantBuilder constantBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantBuilderContextFunc(Builders.IRConstantBuilder constantBuilder)
            {
                this.constantBuilder = constantBuilder;
            }

            /// <summary>
            /// A new ConstantBuilderInvokerWithFunc is made per value builder, while
            /// constantBuilder is shared across applications.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> valueBuilder)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>> contextFunc = new Builders.ConstantBuilderInvokerWithFunc(valueBuilder, constantBuilder);
                return new Builders.ContextResultFunc<a, b, c>(contextFunc);
            }
        }

        /// <summary>
        /// Function from a message to any result type a that never returns. Every call throws
        /// System.Exception carrying the message, so it type-checks wherever a function producing a
        /// is expected.
        /// </summary>
        [Serializable]
        internal class ThrowingStringFunc<a> : FSharpFunc<string, a>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThrowingStringFunc()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override a Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Forwards a System.Type to the wrapped function and returns its result unchanged.
        /// </summary>
        [Serializable]
        internal class TypeFunc<a> : FSharpFunc<System.Type, a>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Type, a> innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeFunc(FSharpFunc<System.Type, a> innerFunc)
            {
                this.innerFunc = innerFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override a Invoke(System.Type type)
            {
                return innerFunc.Invoke(type);
            }
        }

        /// <summary>
        /// Two-stage adapter: applying it to a value calls innerFunc, and the resulting Type
        /// function is wrapped in TypeFunc.
        /// </summary>
        [Serializable]
        internal class ObjectToTypeFunc<a> : FSharpFunc<object, FSharpFunc<System.Type, a>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<System.Type, a>> innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectToTypeFunc(FSharpFunc<object, FSharpFunc<System.Type, a>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<System.Type, a> Invoke(object value)
            {
                FSharpFunc<System.Type, a> typeFunc = innerFunc.Invoke(value);
                return new Builders.TypeFunc<a>(typeFunc);
            }
        }

        /// <summary>
        /// Value builder with its module context fixed. It has the IRType-to-object-to-IRValue
        /// shape that phases take, and each call goes to BuildValue with the captured context. As a
        /// two-argument optimized closure it can be called with both arguments at once or one at a
        /// time.
        /// </summary>
        [Serializable]
        internal class ConstantValueBuilderFunc : OptimizedClosures.FSharpFunc<Constructs.IRType, object, Constructs.IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRConstantBuilder constantBuilder;
            /// <summary>
            /// Context passed as the first argument of every BuildValue call; unlike
            /// constantBuilder, it is left visible in debugger views.
            /// </summary>
            public IRModuleBuildingContext moduleContext;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantValueBuilderFunc(Builders.IRConstantBuilder constantBuilder, IRModuleBuildingContext moduleContext)
            {
                this.constantBuilder = constantBuilder;
                this.moduleContext = moduleContext;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(Constructs.IRType hint, object data)
            {
                return constantBuilder.BuildValue(moduleContext, hint, data);
            }
        }

        /// <summary>
        /// Holds one set of arguments and applies whatever phase it is given to them, returning
        /// that phase's optional IR value.
        /// </summary>
        [Serializable]
        internal class PhaseInvoker : FSharpFunc<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>>>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Context, type hint and object handed to the phase after valueFunc, in that order.
            /// </summary>
            public IRModuleBuildingContext moduleContext;
            public Constructs.IRType irType;
            public object irObject;
            /// <summary>
            /// Value builder given to the phase first, before the context.
            /// </summary>
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> valueFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PhaseInvoker(IRModuleBuildingContext moduleContext, Constructs.IRType irType, object irObject, FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> valueFunc)
            {
                this.moduleContext = moduleContext;
                this.irType = irType;
                this.irObject = irObject;
                this.valueFunc = valueFunc;
            }

            /// <summary>
            /// InvokeFast supplies valueFunc, moduleContext, irType and irObject in that order. It
            /// calls the phase once when the phase is a four-argument optimized closure, and
            /// otherwise applies the arguments one at a time. Take ConstantBuilderPhaseFunc with a,
            /// b and c set to IRModuleBuildingContext, IRType and object. Applying valueFunc gives
            /// a ContextArgFunc, moduleContext gives an IRTypeArgFunc, irType gives an
            /// ObjectArgFunc, and irObject ends in TryBuildCustom(valueFunc, moduleContext, irType,
            /// irObject).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpOption<Constructs.IRValue>>>>> phase)
            {
                return FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, IRModuleBuildingContext>.InvokeFast<Constructs.IRType, object, FSharpOption<Constructs.IRValue>>(phase, valueFunc, moduleContext, irType, irObject);
            }
        }

        [Serializable]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed partial class IRCallBuilder : OverloadableBuilder<MethodInfo, ICustomCallBuilder>
        {
            /// <summary>
            /// Reference cell holding this instance. It is filled before initState becomes 1.
            /// </summary>
            internal FSharpRef<Builders.IRCallBuilder> selfRef;
            /// <summary>
            /// Instance reads its Value, so the builder is created on the first read that passes
            /// the static check and is reused on every later read.
            /// </summary>
            internal static System.Lazy<Builders.IRCallBuilder> instanceLazy;
            /// <summary>
            /// Read by the Instance getter, which fails while this is below 11.
            /// </summary>
            internal static int staticInitState;
            /// <summary>
            /// Set to 1 as the constructor's last step; Build calls FailInit while it is still
            /// below 1.
            /// </summary>
            internal int initState;

            /// <summary>
            /// Order matters: selfRef is filled before initState is raised, so any call made before
            /// the constructor finishes still sees initState at 0.
            /// </summary>
            internal IRCallBuilder()
            {
                selfRef = new FSharpRef<Builders.IRCallBuilder>(this);
                initState = 1;
            }

            /// <summary>
            /// Raises the F# static-initialization failure while staticInitState is below 11;
            /// otherwise it returns the lazily created shared instance.
            /// </summary>
            public static IRCallBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (staticInitState < 11)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return instanceLazy.Value;
                }
            }

            /// <summary>
            /// Checks initState first, so a call reaching this instance before its constructor has
            /// finished fails through FailInit instead of running on partly set fields. Otherwise
            /// every argument goes unchanged to BuildCore, and its IR value is returned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Constructs.IRValue Build(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                if (initState < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return this.BuildCore(buildExpr, ctx, irObject, info, irParams);
            }
        }
    }
}
