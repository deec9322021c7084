/*
 * Adapts the call-building functions of Builders into F# function objects so they can be stored
 * and applied like any other F# function value. The first group captures a module-building
 * context, an optional target value, a MethodInfo and a list of IR argument values, then hands all
 * four to whichever ICustomCallBuilder it is invoked with. The second group carries a converter
 * from quoted expressions to IR values and an IRCallBuilder, and applies them through
 * TryBuildCommonCall or TryBuildFromMethodAttributes. The generic wrappers take one argument at a
 * time and rewrap what is left, so a function typed over IRModuleBuildingContext and MethodInfo
 * can be used where the context and method parameters are narrower generic types. Each wrapper
 * passes the FSharpOption of IRValue result back unchanged.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class CustomCallObjectClosure : FSharpFunc<object, FSharpOption<Constructs.IRValue>> 
        { 
            /// <summary>
            /// Casts the untyped argument to ICustomCallBuilder before calling Build with the
            /// captured call values. An argument of another type raises InvalidCastException. A
            /// null argument passes the cast and then fails with NullReferenceException at the
            /// Build call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(object builder) { return ((Builders.ICustomCallBuilder)(builder)).Build(Context, Target, Method, Arguments); } 
        }
        /// <summary>
        /// Behaves like CustomCallObjectClosure, but its four call values are supplied through the
        /// constructor, so one instance can be applied to several builders with the same context,
        /// target, method and arguments.
        /// </summary>
        [Serializable]
        internal class CustomCallObjectWithArgsClosure : FSharpFunc<object, FSharpOption<Constructs.IRValue>> 
        { 
            /// <summary>
            /// Building context handed to Build untouched.
            /// </summary>
            public Contexts.IRModuleBuildingContext Context;
            /// <summary>
            /// Optional IR value handed to Build in the target position; None is passed on as is.
            /// </summary>
            public FSharpOption<Constructs.IRValue> Target;
            public MethodInfo Method;
            public FSharpList<Constructs.IRValue> Arguments;

            /// <summary>
            /// Stores the values exactly as given. Nothing is checked here, so a null only shows up
            /// once Build receives it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CustomCallObjectWithArgsClosure(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams) {
                Context = context;
                Target = irObject;
                Method = method;
                Arguments = irParams;
            }
            /// <summary>
            /// Uses the same cast as CustomCallObjectClosure, so an argument that is not an
            /// ICustomCallBuilder throws InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(object builder) { return ((Builders.ICustomCallBuilder)(builder)).Build(Context, Target, Method, Arguments); } 
        }
        /// <summary>
        /// Typed counterpart of CustomCallObjectWithArgsClosure. The parameter is already
        /// ICustomCallBuilder, so no cast is made and an argument of the wrong type is rejected at
        /// compile time.
        /// </summary>
        [Serializable]
        internal class CustomCallBuildClosure : FSharpFunc<ICustomCallBuilder, FSharpOption<Constructs.IRValue>> 
        { 
            public Contexts.IRModuleBuildingContext Context; 
            public FSharpOption<Constructs.IRValue> Target; 
            public MethodInfo Method; 
            public FSharpList<Constructs.IRValue> Arguments; 
            /// <summary>
            /// Copies the parameters into the fields in order: irObject becomes Target and irParams
            /// becomes Arguments.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CustomCallBuildClosure(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams) { Context = context; Target = irObject; Method = method; Arguments = irParams; } 
            /// <summary>
            /// Calls Build directly with the captured values; a null builder throws
            /// NullReferenceException here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(Builders.ICustomCallBuilder builder) { return builder.Build(Context, Target, Method, Arguments); } 
        }
        /// <summary>
        /// Has the same fields, constructor and Invoke as CustomCallBuildClosure, so the two give
        /// identical results for the same inputs.
        /// </summary>
        [Serializable]
        internal class CustomCallBuildWithArgsClosure : FSharpFunc<ICustomCallBuilder, FSharpOption<Constructs.IRValue>> 
        { 
            public Contexts.IRModuleBuildingContext Context; 
            public FSharpOption<Constructs.IRValue> Target; 
            public MethodInfo Method; 
            public FSharpList<Constructs.IRValue> Arguments; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CustomCallBuildWithArgsClosure(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams) { Context = context; Target = irObject; Method = method; Arguments = irParams; } 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(Builders.ICustomCallBuilder builder) { return builder.Build(Context, Target, Method, Arguments); }
        }
        /// <summary>
        /// Four-argument closure that fixes an expression converter and an IRCallBuilder, and
        /// forwards every call to TryBuildCommonCall. Deriving from OptimizedClosures.FSharpFunc
        /// lets a caller pass all four arguments in a single Invoke instead of through a chain of
        /// one-argument closures.
        /// </summary>
        [Serializable]
        internal class IRCallBuilderClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> 
        { 
            /// <summary>
            /// DebuggerBrowsable Never hides this field from debugger variable views; it has no
            /// effect at run time.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter; 
            /// <summary>
            /// Supplies TryBuildCommonCall, which receives the converter as its first argument.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IRCallBuilderClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, Builders.IRCallBuilder callBuilder) { ExprConverter = exprConverter; CallBuilder = callBuilder; } 
            /// <summary>
            /// Passes the converter first, then context, target, method and argument list, in the
            /// same order as the Invoke parameters.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams) { return CallBuilder.TryBuildCommonCall(ExprConverter, context, irObject, method, irParams); }
        }
        /// <summary>
        /// Forwards a list of IR arguments to Inner and returns its option result. It is the last
        /// link of the chain built by MethodInfoArgListClosure.
        /// </summary>
        [Serializable]
        internal class ArgListClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> 
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Inner; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArgListClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> clo4) { Inner = clo4; } 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> arg40) { return Inner.Invoke(arg40); }
        }
        /// <summary>
        /// Lets a function over MethodInfo be used as a function over TMethod. Because TMethod
        /// derives from MethodInfo, each TMethod value can be passed to Inner as is.
        /// </summary>
        [Serializable]
        internal class MethodInfoArgListClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> where TMethod : MethodInfo
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Inner; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MethodInfoArgListClosure(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> clo3) { Inner = clo3; } 
            /// <summary>
            /// Applies Inner to the method, then wraps the remaining argument-list function in a
            /// new ArgListClosure. A new wrapper is made on every call, and nothing is cached
            /// between calls.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TMethod arg30) { FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> clo4 = Inner.Invoke(arg30); return new Builders.ArgListClosure(clo4); }
        }
        /// <summary>
        /// Takes the optional target, applies it to Inner, and wraps the rest in
        /// MethodInfoArgListClosure of TMethod, which carries the TMethod narrowing one step
        /// further down.
        /// </summary>
        [Serializable]
        internal class OptionMethodInfoClosure<TMethod> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TMethod : MethodInfo
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Inner; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OptionMethodInfoClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> clo2) { Inner = clo2; } 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> arg20) { FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> clo3 = Inner.Invoke(arg20); return new Builders.MethodInfoArgListClosure<TMethod>(clo3); }
        }
        /// <summary>
        /// Outer layer of the narrowing chain. It turns a function over IRModuleBuildingContext and
        /// MethodInfo into one over TContext and TMethod, which are constrained to derive from
        /// those types.
        /// </summary>
        [Serializable]
        internal class ContextOptionMethodClosure<TContext, TMethod> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> where TContext : Contexts.IRModuleBuildingContext where TMethod : MethodInfo
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Inner; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ContextOptionMethodClosure(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> clo1) { Inner = clo1; } 
            /// <summary>
            /// Inner.Invoke of ctx returns the function that still awaits target, method and
            /// arguments. Wrapping it in OptionMethodInfoClosure of TMethod means the next two
            /// applications produce MethodInfoArgListClosure and then ArgListClosure.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(TContext arg10) { FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> clo3 = Inner.Invoke(arg10); return new Builders.OptionMethodInfoClosure<TMethod>(clo3); }
        }
        /// <summary>
        /// Entry point of the chain. Applying it to an expression converter yields a curried
        /// function of context, target, method and argument list that ends in
        /// TryBuildFromMethodAttributes on the captured IRCallBuilder.
        /// </summary>
        [Serializable]
        internal class IRCallPartialClosure<TContext, TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> where TContext : Contexts.IRModuleBuildingContext where TMethod : MethodInfo
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IRCallPartialClosure(Builders.IRCallBuilder callBuilder) { CallBuilder = callBuilder; } 
            /// <summary>
            /// Example: Invoke of conv builds IRCallOptimizedClosure of conv and CallBuilder and
            /// wraps it. Then .Invoke(ctx).Invoke(target).Invoke(method).Invoke(args) passes
            /// through ContextOptionMethodClosure, OptionMethodInfoClosure,
            /// MethodInfoArgListClosure and ArgListClosure. Finally
            /// TryBuildFromMethodAttributes(conv, ctx, target, method, args) runs once with all
            /// five values.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> arg00) { FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> c = new Builders.IRCallOptimizedClosure(arg00, CallBuilder); return new Builders.ContextOptionMethodClosure<TContext, TMethod>(c); }
        }
        /// <summary>
        /// Has the same shape as IRCallBuilderClosure, but forwards to TryBuildFromMethodAttributes
        /// instead of TryBuildCommonCall.
        /// </summary>
        [Serializable]
        internal class IRCallOptimizedClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> 
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter; 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IRCallOptimizedClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, Builders.IRCallBuilder callBuilder) { ExprConverter = exprConverter; CallBuilder = callBuilder; } 
            /// <summary>
            /// When this object is applied one argument at a time, the OptimizedClosures base class
            /// holds the earlier arguments until all four are present and then calls this overload.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams) { return CallBuilder.TryBuildFromMethodAttributes(ExprConverter, context, irObject, method, irParams); }
        }
        /// <summary>
        /// Forwards like ArgListClosure and ends the chain started by
        /// OptionMethodInfoWrapperClosure.
        /// </summary>
        [Serializable]
        internal class ArgListWrapperClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> 
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Inner; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArgListWrapperClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> clo4) { Inner = clo4; } 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> arg40) { return Inner.Invoke(arg40); }
        }
        /// <summary>
        /// Counterpart of MethodInfoArgListClosure in the second chain: it narrows the method
        /// parameter to TMethod and wraps the rest in ArgListWrapperClosure.
        /// </summary>
        [Serializable]
        internal class MethodInfoClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> where TMethod : MethodInfo
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Inner; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MethodInfoClosure(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> clo3) { Inner = clo3; } 
            /// <summary>
            /// Makes a new ArgListWrapperClosure on every call; the result of Inner is not cached.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TMethod arg30) { FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> clo4 = Inner.Invoke(arg30); return new Builders.ArgListWrapperClosure(clo4); }
        }
        /// <summary>
        /// Start of the second narrowing chain. Unlike ContextOptionMethodClosure it begins at the
        /// target argument, so the context must already be applied to Inner before it is wrapped
        /// here.
        /// </summary>
        [Serializable]
        internal class OptionMethodInfoWrapperClosure<TMethod> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TMethod : MethodInfo
        { 
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Inner; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OptionMethodInfoWrapperClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> clo2) { Inner = clo2; } 
            /// <summary>
            /// Example: Invoke of target gives MethodInfoClosure of TMethod, its Invoke of method
            /// gives ArgListWrapperClosure, and that wrapper's Invoke of args returns the final
            /// option result of Inner unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> arg20) { FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> clo3 = Inner.Invoke(arg20); return new Builders.MethodInfoClosure<TMethod>(clo3); }
        }
    }
}
