/*
 * Hand-written closure objects that implement F# function types, each capturing a few values and
 * forwarding to IRConstantBuilder, IRCallBuilder, ICustomCallBuilder or LLVM interop. Curried
 * adapters such as ContextArgClosure, TypedArgClosure and ObjectArgClosure nest: each Invoke takes
 * one argument, applies the wrapped function to it and returns the next wrapper. A chain over
 * IRModuleBuildingContext, IRType and object is thus re-exposed with the narrower TType and
 * TObject parameters. The OptimizedClosures subclasses instead accept all their arguments in one
 * Invoke. The call closures hold a context, an optional target value, a MethodInfo and an argument
 * list, and apply them to each builder or attribute they are invoked with.
 */
using System;
using System.Numerics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using IRType = Alea.Constructs.IRType;
using IRValue = Alea.Constructs.IRValue;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Takes the value-building function (IRType then object to IRValue) as its one argument
        /// and returns a context-first curried function whose type and object parameters are
        /// narrowed to TType and TObject.
        /// </summary>
        internal class ClrObjectConstantBuilder<TType, TObject> : FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TObject, FSharpOption<IRValue>>>>> where TType : IRType
        {
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TObject, FSharpOption<IRValue>>>> Invoke(FSharpFunc<IRType, FSharpFunc<object, IRValue>> arg00)
            {
                // BuildConstantFunction gets the captured builder and the value function, and its
                // curried result is over the general IRType and object, so ContextArgClosure wraps
                // it to match the TType/TObject signature this class declares.
                var build = BuildConstantFunction(this.@this, arg00);
                return new ContextArgClosure<TType, TObject>(build);
            }
            
            internal ClrObjectConstantBuilder(IRConstantBuilder builder)
            {
                this.@this = builder;
            }
            
            /// <summary>
            /// Hidden from debugger variable views; the IRConstantBuilder handed to
            /// BuildConstantFunction on every Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IRConstantBuilder @this;
        }

        /// <summary>
        /// Three-argument closure: overriding the multi-argument Invoke lets callers pass context,
        /// type and object in one call, while one-at-a-time application through the single-argument
        /// Invoke still works through the OptimizedClosures base.
        /// </summary>
        internal class ConstantBuildClosure2 : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRType, object, FSharpOption<IRValue>>
        {
            internal ConstantBuildClosure2(FSharpFunc<IRType, FSharpFunc<object, IRValue>> inner, IRConstantBuilder builder)
            {
                this.Inner = inner;
                this.@this = builder;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<object, IRValue>> Inner;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IRConstantBuilder @this;

            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, IRType irType, object clrObject)
            {
                // Inner is handed through to TryBuildConstant along with the three call arguments,
                // and the option it returns is passed back unchanged.
                return this.@this.TryBuildConstant(this.Inner, ctx, irType, clrObject);
            }
        }

        /// <summary>
        /// Last link of the constant chain: accepts a TObject and feeds it to a function over
        /// object, so a value-type TObject is boxed at this call.
        /// </summary>
        internal class ObjectArgClosure<TObject> : FSharpFunc<TObject, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(TObject arg30)
            {
                return this.Inner.Invoke(arg30);
            }

            internal ObjectArgClosure(FSharpFunc<object, FSharpOption<IRValue>> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpOption<IRValue>> Inner;
        }

        /// <summary>
        /// Middle link: fixes the IR type, then wraps the resulting object-taking function in
        /// ObjectArgClosure so the final argument keeps the TObject type.
        /// </summary>
        internal class TypedArgClosure<TType, TObject> : FSharpFunc<TType, FSharpFunc<TObject, FSharpOption<IRValue>>> where TType : IRType
        {
            public override FSharpFunc<TObject, FSharpOption<IRValue>> Invoke(TType arg20)
            {
                // TType is constrained to IRType, so arg20 converts implicitly to the IRType that
                // Inner expects.
                var objectFunc = this.Inner.Invoke(arg20);
                return new ObjectArgClosure<TObject>(objectFunc);
            }

            internal TypedArgClosure(FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>> Inner;
        }

        /// <summary>
        /// Outermost link: applies the context and wraps what comes back in TypedArgClosure.
        /// Example: a chain with TObject = int is called with ctx, then an IR type, then 42; each
        /// of the first two steps allocates one new wrapper, and the third returns the option from
        /// Inner's innermost function.
        /// </summary>
        internal class ContextArgClosure<TType, TObject> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TObject, FSharpOption<IRValue>>>> where TType : IRType
        {
            public override FSharpFunc<TType, FSharpFunc<TObject, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg10)
            {
                var typeFunc = this.Inner.Invoke(arg10);
                return new TypedArgClosure<TType, TObject>(typeFunc);
            }

            internal ContextArgClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>> Inner;
        }

        /// <summary>
        /// Function from a message to any TResult that never returns normally: Invoke always throws
        /// a plain System.Exception carrying the message, so it fits wherever a TResult-returning
        /// function over a string is expected.
        /// </summary>
        internal class ThrowingClosure<TResult> : FSharpFunc<string, TResult>
        {
            public override TResult Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Passes a System.Type straight to Inner with no added behavior; it serves as the last
        /// step of the chain that ObjectToTypeClosure returns.
        /// </summary>
        internal class TypeArgClosure<TResult> : FSharpFunc<System.Type, TResult>
        {
            public override TResult Invoke(System.Type arg20)
            {
                return this.Inner.Invoke(arg20);
            }

            internal TypeArgClosure(FSharpFunc<System.Type, TResult> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Type, TResult> Inner;
        }

        /// <summary>
        /// Two-step function, object then System.Type: Invoke applies Inner to the object once and
        /// returns a TypeArgClosure over that partial result, which may then be applied to any
        /// number of types without calling Inner's first step again.
        /// </summary>
        internal class ObjectToTypeClosure<TResult> : FSharpFunc<object, FSharpFunc<System.Type, TResult>>
        {
            public override FSharpFunc<System.Type, TResult> Invoke(object arg10)
            {
                var typeFunc = this.Inner.Invoke(arg10);
                return new TypeArgClosure<TResult>(typeFunc);
            }

            internal ObjectToTypeClosure(FSharpFunc<object, FSharpFunc<System.Type, TResult>> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<System.Type, TResult>> Inner;
        }

        /// <summary>
        /// Binds an IRConstantBuilder to one module context, giving a two-argument
        /// IRType-and-object-to-IRValue function; its base type matches the Inner value function
        /// taken by ConstantBuildClosure2, BuilderPickFunction and ClrObjectConstantBuilder.
        /// </summary>
        internal class ConstantValueClosure : OptimizedClosures.FSharpFunc<IRType, object, IRValue>
        {
            public override IRValue Invoke(IRType irType, object clrObject)
            {
                // BuildValue returns an IRValue directly, not an option, so this closure has no
                // way to report that a value cannot be built other than through what BuildValue
                // itself does.
                return this.@this.BuildValue(this.ctx, irType, clrObject);
            }

            internal ConstantValueClosure(IRConstantBuilder builder, IRModuleBuildingContext ctx)
            {
                this.@this = builder;
                this.ctx = ctx;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IRConstantBuilder @this;
            public IRModuleBuildingContext ctx;
        }

        /// <summary>
        /// Holds one complete constant request (context, IR type, CLR object) plus the value
        /// function, and applies them to a phase function supplied at call time, so the same
        /// request can be tried against several phase functions that each return an option.
        /// </summary>
        internal class BuilderPickFunction : FSharpFunc<FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>>>, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<object, FSharpOption<IRValue>>>>> phase)
            {
                // Order matters: the phase is first given Inner, then the context, the IR type and
                // finally the object, matching its curried type; a ClrObjectConstantBuilder with
                // TType = IRType and TObject = object has exactly this shape.
                return phase.Invoke(this.Inner).Invoke(this.ctx).Invoke(this.irType).Invoke(this.clrObject);
            }

            internal BuilderPickFunction(IRModuleBuildingContext ctx, IRType irType, object clrObject, FSharpFunc<IRType, FSharpFunc<object, IRValue>> inner)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrObject = clrObject;
                this.Inner = inner;
            }

            public IRModuleBuildingContext ctx;
            public IRType irType;
            public object clrObject;
            public FSharpFunc<IRType, FSharpFunc<object, IRValue>> Inner;
        }

        /// <summary>
        /// Invoked with an attribute object: unboxes it to ICustomCallByReturnTypeBuilder and asks
        /// it to build the captured call; if attr is not of that type the unbox fails with an
        /// exception instead of returning an option.
        /// </summary>
        internal class ReturnTypeBuilderPicker : FSharpFunc<object, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(object attr)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomCallByReturnTypeBuilder>(attr).Build(ctx, irObject, info, irParams);
            }

            internal ReturnTypeBuilderPicker(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, System.Reflection.MethodInfo info, FSharpList<IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irParams = irParams;
            }

            /// <summary>
            /// These four values are captured once at construction and reused unchanged for every
            /// attribute the picker is invoked with.
            /// </summary>
            public IRModuleBuildingContext ctx;
            public FSharpOption<IRValue> irObject;
            public System.Reflection.MethodInfo info;
            public FSharpList<IRValue> irParams;
        }

        /// <summary>
        /// Same pattern for ICustomCallBuilder: the attribute is unboxed and its Build receives the
        /// captured context, optional target, MethodInfo and argument list, and Build's option
        /// result is returned.
        /// </summary>
        internal class CustomCallClosure : FSharpFunc<object, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(object attr)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomCallBuilder>(attr).Build(ctx, irObject, info, irParams);
            }

            internal CustomCallClosure(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, System.Reflection.MethodInfo info, FSharpList<IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irParams = irParams;
            }

            public IRModuleBuildingContext ctx;
            public FSharpOption<IRValue> irObject;
            public System.Reflection.MethodInfo info;
            public FSharpList<IRValue> irParams;
        }

        /// <summary>
        /// Body and fields match CustomCallClosure exactly, so a change to one has to be repeated
        /// in the other to keep them alike.
        /// </summary>
        internal class CustomCallAltClosure : FSharpFunc<object, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(object attr)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomCallBuilder>(attr).Build(ctx, irObject, info, irParams);
            }

            internal CustomCallAltClosure(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, System.Reflection.MethodInfo info, FSharpList<IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irParams = irParams;
            }

            public IRModuleBuildingContext ctx;
            public FSharpOption<IRValue> irObject;
            public System.Reflection.MethodInfo info;
            public FSharpList<IRValue> irParams;
        }

        /// <summary>
        /// Takes an ICustomCallBuilder instance directly rather than an attribute object, so no
        /// unboxing is involved; the captured call arguments are applied to whichever builder it is
        /// given.
        /// </summary>
        internal class CallBuilderClosure : FSharpFunc<ICustomCallBuilder, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(ICustomCallBuilder builder)
            {
                return builder.Build(this.ctx, this.irObject, this.info, this.irParams);
            }

            internal CallBuilderClosure(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, System.Reflection.MethodInfo info, FSharpList<IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irParams = irParams;
            }

            public IRModuleBuildingContext ctx;
            public FSharpOption<IRValue> irObject;
            public System.Reflection.MethodInfo info;
            public FSharpList<IRValue> irParams;
        }

        /// <summary>
        /// Behaves the same as CallBuilderClosure: applies the captured call to the given builder
        /// and returns its option.
        /// </summary>
        internal class CallBuilderAltClosure : FSharpFunc<ICustomCallBuilder, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(ICustomCallBuilder builder)
            {
                return builder.Build(this.ctx, this.irObject, this.info, this.irParams);
            }

            internal CallBuilderAltClosure(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, System.Reflection.MethodInfo info, FSharpList<IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irParams = irParams;
            }

            public IRModuleBuildingContext ctx;
            public FSharpOption<IRValue> irObject;
            public System.Reflection.MethodInfo info;
            public FSharpList<IRValue> irParams;
        }

        /// <summary>
        /// Two-argument function that emits an LLVM integer add of two index values at the current
        /// insertion point of the context's IR builder and wraps the result as an IRValue tagged
        /// with irInt64Type.
        /// </summary>
        internal class IndexValueClosure : OptimizedClosures.FSharpFunc<IRValue, IRValue, IRValue>
        {
            public override IRValue Invoke(IRValue irIndex1, IRValue irIndex2)
            {
                IntPtr result;
                var builder = this.ctx.IRBuilder.LLVM;
                var lhs = irIndex1.LLVM;
                var rhs = irIndex2.LLVM;
                // LLVM requires both operands to share one integer type, and the add has that
                // type; with no overflow flags the sum wraps on overflow, and the empty name
                // leaves the instruction unnamed so LLVM numbers it. Example: indices holding 2
                // and 5 give an instruction that computes 7 when the generated code runs, not
                // while building.
                result = LLVMInterop.BuildAdd.Value.Invoke(builder, lhs, rhs, "");
                // The IR type attached here comes from the captured field, not from the operands.
                return new IRValue(result, this.irInt64Type);
            }

            internal IndexValueClosure(IRModuleBuildingContext ctx, IRType irInt64Type)
            {
                this.ctx = ctx;
                this.irInt64Type = irInt64Type;
            }

            public IRModuleBuildingContext ctx;
            public IRType irInt64Type;
        }

        /// <summary>
        /// Same add-and-wrap logic as IndexValueClosure, with the same operand and result type
        /// rules.
        /// </summary>
        internal class IndexValueAltClosure : OptimizedClosures.FSharpFunc<IRValue, IRValue, IRValue>
        {
            public override IRValue Invoke(IRValue irIndex1, IRValue irIndex2)
            {
                IntPtr result;
                var builder = this.ctx.IRBuilder.LLVM;
                var lhs = irIndex1.LLVM;
                var rhs = irIndex2.LLVM;
                result = LLVMInterop.BuildAdd.Value.Invoke(builder, lhs, rhs, "");
                return new IRValue(result, this.irInt64Type);
            }

            internal IndexValueAltClosure(IRModuleBuildingContext ctx, IRType irInt64Type)
            {
                this.ctx = ctx;
                this.irInt64Type = irInt64Type;
            }

            public IRModuleBuildingContext ctx;
            public IRType irInt64Type;
        }

        /// <summary>
        /// Four-argument closure over context, optional target, MethodInfo and argument list; it
        /// forwards them, together with the captured expression converter, to
        /// IRCallBuilder.TryBuildCommonCall.
        /// </summary>
        internal class CallExprClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, System.Reflection.MethodInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            internal CallExprClosure(FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, IRValue> exprConverter, IRCallBuilder builder)
            {
                this.ExprConverter = exprConverter;
                this.@this = builder;
            }

            /// <summary>
            /// Converts an F# quotation expression into an IRValue; passed through untouched as the
            /// first argument of TryBuildCommonCall.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, IRValue> ExprConverter;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IRCallBuilder @this;

            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // The option from TryBuildCommonCall is returned as is.
                return this.@this.TryBuildCommonCall(this.ExprConverter, ctx, irObject, info, irParams);
            }
        }

        /// <summary>
        /// Final link of the call chain: passes the argument list to Inner and returns its option.
        /// </summary>
        internal class ListArgClosure : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arg40)
            {
                return this.Inner.Invoke(arg40);
            }

            internal ListArgClosure(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Inner;
        }

        /// <summary>
        /// Accepts a TMethod (any MethodInfo subtype), applies Inner to it, and wraps the
        /// list-taking result in ListArgClosure so the chain continues.
        /// </summary>
        internal class MethodInfoArgClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TMethod : System.Reflection.MethodInfo
        {
            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TMethod arg30)
            {
                var listFunc = this.Inner.Invoke(arg30);
                return new ListArgClosure(listFunc);
            }

            internal MethodInfoArgClosure(FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Inner;
        }

        [Serializable]
        internal partial class MethodInfoPartialClosure<TMethod> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TMethod : System.Reflection.MethodInfo
        {
            /// <summary>
            /// Stores the curried function over optional target, MethodInfo and argument list that
            /// this closure wraps, with the method parameter exposed as TMethod.
            /// </summary>
            internal MethodInfoPartialClosure(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> inner)
            {
                this.Inner = inner;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Inner;
        }

        /// <summary>
        /// Same shape as ClrObjectConstantBuilder, but it builds through BuildConstantFunctionAlt
        /// and wraps the result in ConstantBuilderStage rather than ContextArgClosure.
        /// </summary>
        internal class ConstantBuilderInvoker2<TType, TObject> : FSharpFunc<FSharpFunc<IRType, FSharpFunc<object, IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TObject, FSharpOption<IRValue>>>>> where TType : IRType
        {
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TObject, FSharpOption<IRValue>>>> Invoke(FSharpFunc<IRType, FSharpFunc<object, IRValue>> arg00)
            {
                // Both the captured builder and the value function are passed in; the wrapper
                // returned keeps the TType/TObject signature this class declares.
                var build = BuildConstantFunctionAlt(this.@this, arg00);
                return new ConstantBuilderStage<TType, TObject>(build);
            }

            internal ConstantBuilderInvoker2(IRConstantBuilder builder)
            {
                this.@this = builder;
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IRConstantBuilder @this;
        }
    }
}
