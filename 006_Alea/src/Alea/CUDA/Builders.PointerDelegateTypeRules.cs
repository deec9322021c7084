/*
 * Builds the curried closures that turn three IRTypeBuilder methods, TryGetFromElementType,
 * BuildStructType and BuildClrObjectType, into type-building rules of the shape resolver ->
 * context -> type -> IRType option. It also adds helpers that bind a resolver to a context and
 * apply one rule to a fixed target type. For each rule, the rule object takes the resolver and
 * wraps an invoker that calls the builder method with it. A context adapter and a type adapter
 * then narrow the generic parameters back to IRModuleBuildingContext and Type.
 * IRCommonInstructionBuilder emits LLVM bitcasts and address-space conversions of pointer values
 * through the context's IR builder.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using static Alea.CUDA.Common;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Two-argument closure, so a caller can pass context and type in one call; Invoke hands
        /// the captured resolver, the context and the type to TryGetFromElementType and returns its
        /// option result unchanged.
        /// </summary>
        [Serializable]
        internal class ElementTypeBuildInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Type, FSharpOption<IRType>>
        {
            /// <summary>
            /// Passed to the builder method on every call, so the builder can resolve any other
            /// types it meets through the same resolver.
            /// </summary>
            public FSharpFunc<Type, IRType> ResolveType;
            public IRTypeBuilder TypeBuilder;

            internal ElementTypeBuildInvoker(FSharpFunc<Type, IRType> resolveType, IRTypeBuilder typeBuilder)
            {
                ResolveType = resolveType;
                TypeBuilder = typeBuilder;
            }

            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext ctx, Type type)
            {
                return TypeBuilder.TryGetFromElementType(ResolveType, ctx, type);
            }
        }

        /// <summary>
        /// Narrows the accepted argument to TType; since TType derives from Type, the value is
        /// forwarded to InnerFunc with no conversion and the option comes back as is.
        /// </summary>
        [Serializable]
        internal class TypeResolverAdapter<TType> : FSharpFunc<TType, FSharpOption<IRType>> where TType : Type
        {
            public FSharpFunc<Type, FSharpOption<IRType>> InnerFunc;

            internal TypeResolverAdapter(FSharpFunc<Type, FSharpOption<IRType>> innerFunc)
            {
                InnerFunc = innerFunc;
            }

            public override FSharpOption<IRType> Invoke(TType type)
            {
                return InnerFunc.Invoke(type);
            }
        }

        /// <summary>
        /// Applies ContextFunc to the context alone; with a two-argument invoker this yields a
        /// partial application that still waits for the type, which is then wrapped to accept
        /// TType.
        /// </summary>
        [Serializable]
        internal class ContextTypeResolverClosure<TContext, TType> : FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>
            where TContext : IRModuleBuildingContext
            where TType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> ContextFunc;

            internal ContextTypeResolverClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<TType, FSharpOption<IRType>> Invoke(TContext ctx)
            {
                // ContextFunc runs once per context given, and the resolver it returns is reused
                // for every type passed to the adapter.
                FSharpFunc<Type, FSharpOption<IRType>> resolver = ContextFunc.Invoke(ctx);
                return new TypeResolverAdapter<TType>(resolver);
            }
        }

        /// <summary>
        /// Rule for element-type lookups: each call with a resolver builds a fresh invoker and
        /// context adapter, sharing only TypeBuilder. For example,
        /// rule.Invoke(r).Invoke(ctx).Invoke(t) ends in TypeBuilder.TryGetFromElementType(r, ctx,
        /// t).
        /// </summary>
        [Serializable]
        internal class PointerTypeRule<TContext, TType> : FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>>
            where TContext : IRModuleBuildingContext
            where TType : Type
        {
            public IRTypeBuilder TypeBuilder;

            internal PointerTypeRule(IRTypeBuilder typeBuilder)
            {
                TypeBuilder = typeBuilder;
            }

            public override FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> Invoke(FSharpFunc<Type, IRType> resolveType)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> contextFunc = new ElementTypeBuildInvoker(resolveType, TypeBuilder);
                return new ContextTypeResolverClosure<TContext, TType>(contextFunc);
            }
        }

        /// <summary>
        /// Same shape as ElementTypeBuildInvoker, but it delegates to BuildStructType.
        /// </summary>
        [Serializable]
        internal class StructTypeBuildInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Type, FSharpOption<IRType>>
        {
            public FSharpFunc<Type, IRType> ResolveType;
            public IRTypeBuilder TypeBuilder;

            internal StructTypeBuildInvoker(FSharpFunc<Type, IRType> resolveType, IRTypeBuilder typeBuilder)
            {
                ResolveType = resolveType;
                TypeBuilder = typeBuilder;
            }

            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext ctx, Type type)
            {
                return TypeBuilder.BuildStructType(ResolveType, ctx, type);
            }
        }

        /// <summary>
        /// Same narrowing as TypeResolverAdapter, used for the chain that ends in BuildStructType.
        /// </summary>
        [Serializable]
        internal class TypeAdapterClosure<TType> : FSharpFunc<TType, FSharpOption<IRType>> where TType : Type
        {
            public FSharpFunc<Type, FSharpOption<IRType>> InnerFunc;

            internal TypeAdapterClosure(FSharpFunc<Type, FSharpOption<IRType>> innerFunc)
            {
                InnerFunc = innerFunc;
            }

            public override FSharpOption<IRType> Invoke(TType type)
            {
                return InnerFunc.Invoke(type);
            }
        }

        /// <summary>
        /// Binds the context to the struct invoker, then wraps the returned resolver so it accepts
        /// TType.
        /// </summary>
        [Serializable]
        internal class ContextTypeAdapterClosure<TContext, TType> : FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>
            where TContext : IRModuleBuildingContext
            where TType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> ContextFunc;

            internal ContextTypeAdapterClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<TType, FSharpOption<IRType>> Invoke(TContext ctx)
            {
                FSharpFunc<Type, FSharpOption<IRType>> resolver = ContextFunc.Invoke(ctx);
                return new TypeAdapterClosure<TType>(resolver);
            }
        }

        /// <summary>
        /// Rule whose full application r, ctx, t ends in TypeBuilder.BuildStructType(r, ctx, t); a
        /// new invoker and context adapter are made for each resolver given.
        /// </summary>
        [Serializable]
        internal class DelegateTypeRule<TContext, TType> : FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>>
            where TContext : IRModuleBuildingContext
            where TType : Type
        {
            public IRTypeBuilder TypeBuilder;

            internal DelegateTypeRule(IRTypeBuilder typeBuilder)
            {
                TypeBuilder = typeBuilder;
            }

            public override FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> Invoke(FSharpFunc<Type, IRType> resolveType)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> contextFunc = new StructTypeBuildInvoker(resolveType, TypeBuilder);
                return new ContextTypeAdapterClosure<TContext, TType>(contextFunc);
            }
        }

        /// <summary>
        /// Same shape as ElementTypeBuildInvoker, but it delegates to BuildClrObjectType.
        /// </summary>
        [Serializable]
        internal class ClrObjectTypeBuildInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Type, FSharpOption<IRType>>
        {
            public FSharpFunc<Type, IRType> ResolveType;
            public IRTypeBuilder TypeBuilder;

            internal ClrObjectTypeBuildInvoker(FSharpFunc<Type, IRType> resolveType, IRTypeBuilder typeBuilder)
            {
                ResolveType = resolveType;
                TypeBuilder = typeBuilder;
            }

            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext ctx, Type type)
            {
                return TypeBuilder.BuildClrObjectType(ResolveType, ctx, type);
            }
        }

        /// <summary>
        /// Same narrowing as TypeResolverAdapter, used for the chain that ends in
        /// BuildClrObjectType.
        /// </summary>
        [Serializable]
        internal class TypeResolverWrapper<TType> : FSharpFunc<TType, FSharpOption<IRType>> where TType : Type
        {
            public FSharpFunc<Type, FSharpOption<IRType>> InnerFunc;

            internal TypeResolverWrapper(FSharpFunc<Type, FSharpOption<IRType>> innerFunc)
            {
                InnerFunc = innerFunc;
            }

            public override FSharpOption<IRType> Invoke(TType type)
            {
                return InnerFunc.Invoke(type);
            }
        }

        /// <summary>
        /// Binds the context to the CLR object invoker, then wraps the returned resolver so it
        /// accepts TType.
        /// </summary>
        [Serializable]
        internal class ContextTypeResolverWrapper<TContext, TType> : FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>
            where TContext : IRModuleBuildingContext
            where TType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> ContextFunc;

            internal ContextTypeResolverWrapper(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<TType, FSharpOption<IRType>> Invoke(TContext ctx)
            {
                FSharpFunc<Type, FSharpOption<IRType>> resolver = ContextFunc.Invoke(ctx);
                return new TypeResolverWrapper<TType>(resolver);
            }
        }

        /// <summary>
        /// Rule whose full application r, ctx, t ends in TypeBuilder.BuildClrObjectType(r, ctx, t);
        /// it builds a new invoker and context adapter for each resolver given.
        /// </summary>
        [Serializable]
        internal class ContextResolverPartialClosure<TContext, TType> : FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>>
            where TContext : IRModuleBuildingContext
            where TType : Type
        {
            public IRTypeBuilder TypeBuilder;

            internal ContextResolverPartialClosure(IRTypeBuilder typeBuilder)
            {
                TypeBuilder = typeBuilder;
            }

            public override FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> Invoke(FSharpFunc<Type, IRType> resolveType)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> contextFunc = new ClrObjectTypeBuildInvoker(resolveType, TypeBuilder);
                return new ContextTypeResolverWrapper<TContext, TType>(contextFunc);
            }
        }

        /// <summary>
        /// The generic result type lets this closure stand wherever a function from a message to
        /// any TResult is expected; Invoke never returns and always throws System.Exception
        /// carrying the message.
        /// </summary>
        [Serializable]
        internal class FailureFunction<TResult> : FSharpFunc<string, TResult>
        {
            internal FailureFunction()
            {
            }

            public override TResult Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Fixes builder and context, giving the Type -&gt; IRType shape that the rules take as
        /// their resolver; each call runs BuildIRType again with the same stored context.
        /// </summary>
        [Serializable]
        internal class ModuleTypeResolver : FSharpFunc<Type, IRType>
        {
            public IRTypeBuilder TypeBuilder;
            public IRModuleBuildingContext Context;

            internal ModuleTypeResolver(IRTypeBuilder typeBuilder, IRModuleBuildingContext context)
            {
                TypeBuilder = typeBuilder;
                Context = context;
            }

            public override IRType Invoke(Type type)
            {
                return TypeBuilder.BuildIRType(Context, type);
            }
        }

        /// <summary>
        /// Holds one context, target type and resolver, and applies whichever rule it is given to
        /// them, so one matcher can be applied to several rules in turn, each yielding its own
        /// option.
        /// </summary>
        [Serializable]
        internal class CandidateTypeMatcher : FSharpFunc<FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>>>, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext Context;
            public Type TargetType;
            public FSharpFunc<Type, IRType> Resolver;

            internal CandidateTypeMatcher(IRModuleBuildingContext context, Type targetType, FSharpFunc<Type, IRType> resolver)
            {
                Context = context;
                TargetType = targetType;
                Resolver = resolver;
            }

            public override FSharpOption<IRType> Invoke(FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>>> phase)
            {
                // InvokeFast supplies the three curried arguments together, taking the rule's
                // optimized multi-argument path when it has one instead of three separate Invoke
                // calls.
                return FSharpFunc<FSharpFunc<Type, IRType>, IRModuleBuildingContext>.InvokeFast<Type, FSharpOption<IRType>>(phase, Resolver, Context, TargetType);
            }
        }

        [Sealed]
        [Serializable]
        public sealed partial class IRCommonInstructionBuilder
        {
            /// <summary>
            /// Reads the lazily created builder; the getter is kept from being inlined.
            /// </summary>
            public static IRCommonInstructionBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return InstanceLazy.Value; }
            }

            internal static Lazy<IRCommonInstructionBuilder> InstanceLazy;
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRCommonInstructionBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }

            internal static int InitFlag;

            /// <summary>
            /// Emits an LLVM bitcast at the IR builder's current position; the empty name lets LLVM
            /// number the value, and the result is wrapped with irDstType so callers see the new
            /// type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildBitCast(IRModuleBuildingContext ctx, IRValue irSrcValue, IRType irDstType)
            {
                var instrRef = LLVMInterop.LLVMBuildBitCast(ctx.IRBuilder.LLVM, irSrcValue.LLVM, irDstType.LLVM, "");
                return new IRValue(instrRef, irDstType);
            }

            /// <summary>
            /// Derives the destination type from the source pointer type with only the pointee
            /// replaced, then bitcasts to it; for example a float pointer becomes an int pointer
            /// carrying the rest of the source pointer type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildPointerBitCast(IRModuleBuildingContext ctx, IRValue irSrcPointer, IRType irDstPointeeType)
            {
                var irDstType = irSrcPointer.Type.Pointer.NewWith(irDstPointeeType);
                return this.BuildBitCast(ctx, irSrcPointer, irDstType);
            }

            /// <summary>
            /// Moves a pointer into another address space by calling a conversion function looked
            /// up for the source and destination spaces, keeping the original pointee type in the
            /// result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildPointerConvert(IRModuleBuildingContext ctx, IRValue irSrcPointer, AddressSpace irDstPointerAddressSpace)
            {
                AddressSpace irSrcPointerAddressSpace = irSrcPointer.Type.Pointer.AddressSpace;
                // When the spaces already match, no instruction is emitted and the same value is
                // returned.
                if (irSrcPointerAddressSpace.Equals(irDstPointerAddressSpace))
                    return irSrcPointer;
                // No conversion function for this pair means the pointer is returned unchanged,
                // still in its source space.
                FSharpOption<IRValue> cvtFunOption = Builders.ResolveAddressSpaceValue(irDstPointerAddressSpace, ctx, irSrcPointerAddressSpace, null);
                if (cvtFunOption == null)
                    return irSrcPointer;
                IRValue cvtFun = cvtFunOption.Value;
                // The conversion function is called on a pointer whose pointee is the IR type
                // built for void*, so one function serves any pointee type.
                var irVoidPointerType = IRTypeBuilder.Instance.Build(ctx, typeof(void).MakePointerType());
                var arg = this.BuildPointerBitCast(ctx, irSrcPointer, irVoidPointerType);
                var callInstrRef = LLVMInteropEx.LLVMBuildCallEx(ctx.IRBuilder.LLVM, cvtFun.LLVM, new []{ arg.LLVM}, "");
                // The call's result is typed as the source pointer type with that void* pointee,
                // then given the destination address space.
                var cvtResultPointerType = irSrcPointer.Type.Pointer.NewWith(irVoidPointerType).Pointer.NewWith(irDstPointerAddressSpace);
                var cvtResult = new IRValue(callInstrRef, cvtResultPointerType);
                // Casting back to the source pointee finishes the conversion: a float pointer in
                // space A ends as a float pointer in space B.
                return this.BuildPointerBitCast(ctx, cvtResult, irSrcPointer.Type.Pointer.PointeeType);
            }
        }
    }
}
