/*
 * Turns F# quotation expressions into IR values within a module building context, through a single
 * shared builder reached via Instance. Build checks the license state before it hands the
 * expression to BuildInstruction. The ternary, binary and let helpers each capture their arguments
 * in a closure and run it through WithScope. WithScope pushes a fresh variable dictionary onto the
 * context's table and calls DecreaseScope in a finally block, so the push and that call stay
 * paired. The remaining classes adapt curried F# function shapes: each one forwards an argument to
 * an inner function and wraps what comes back, or applies a stored set of arguments to a supplied
 * function.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Sealed]
        public sealed partial class IRInstructionBuilder
        {
            /// <summary>
            /// Holds the shared builder; its Value is read only by Instance, after the init-token
            /// check passes.
            /// </summary>
            internal static Lazy<Builders.IRInstructionBuilder> LazyInstance;
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRInstructionBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }
            /// <summary>
            /// Compared against 7 by Instance; any value below that makes the getter fail instead
            /// of reading LazyInstance.
            /// </summary>
            internal static int InitToken;

            public static Builders.IRInstructionBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // A token below 7 calls FailStaticInit before LazyInstance is touched, so a
                    // partly initialised type is reported rather than read.
                    if (InitToken < 7)
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    return LazyInstance.Value;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue Build(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                var a = this;
                // The license check runs on every call, ahead of any IR being built; on failure,
                // FailAndExit receives a message fetched from the string table by its numeric key.
                if (!IdSource.LicenseState.GetInstance().IsValid())
                    Licensing.LicenseManager.FailAndExit(Resources2.StringTable.GetString2(266068));
                return a.BuildInstruction(ctx, expr);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal T WithScope<T>(IRModuleBuildingContext a, FSharpFunc<Unit, T> f)
            {
                // The variable table is shared by everything that builds within this context, so a
                // scope opened here is seen by all nested builds.
                var setOfKeys = a.IRVariableTable;
                // Cons prepends, so the new empty dictionary becomes the head of scopeStack and
                // the outer scopes stay below it in order.
                setOfKeys.scopeStack =
                   FSharpList<Dictionary<string, IRValue>>.Cons(new Dictionary<string, IRValue>(), setOfKeys.scopeStack);
                T cloTResult;
                try
                {
                    // F# passes unit as null, so invoking with null runs the deferred build body
                    // exactly once.
                    cloTResult = f.Invoke(null);
                }
                finally
                {
                    // Because this sits in finally, DecreaseScope runs even when f throws, keeping
                    // scopeStack balanced for the caller.
                    a.IRVariableTable.DecreaseScope();
                }
                return cloTResult;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal IRValue BuildTernaryInstruction(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext a, FSharpExpr b, FSharpExpr c, FSharpExpr d)
            {
                // The build function, the context and the three expressions are all captured in
                // the closure, so they are built only inside the new scope.
                return this.WithScope<IRValue>(a, new Builders.BranchValueThunk(this, build, a, b, c, d));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal IRValue BuildBinaryInstruction(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext a, FSharpExpr b, FSharpExpr c)
            {
                // Works like the ternary helper, but with two captured expressions.
                return this.WithScope<IRValue>(a, new Builders.ShortCircuitBranchBuilder(this, build, a, b, c));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
            internal IRValue BuildLetInstruction(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext a, FSharpVar b, FSharpExpr c, FSharpExpr d, FSharpExpr e)
            {
                // Copies the variable's name and type and marks the copy mutable through the
                // FSharpVar constructor's isMutable option; the closure then receives the copy
                // instead of b.
                FSharpVar fSharpVar0 =
                   new FSharpVar(b.Name, b.Type, FSharpOption<bool>.Some(true));
                return this.WithScope<IRValue>(a, new Builders.ForLoopBuilder(this, build, a, c, d, e, fSharpVar0));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal T FailUnsupported<T>(IRModuleBuildingContext b, Microsoft.FSharp.Quotations.FSharpExpr c)
            {
                // The error wraps the offending expression c, and the generic return type lets
                // callers use this in any expression position.
                return Common.compilefailwith<T>(Common.CompileError.NewUnsupportedExpression(c));
            }
        }

        internal partial class NewObjectBuilderFunc<a, b, c> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>
            where a : IRModuleBuildingContext
            where b : IRType
            where c : ConstructorInfo
        {
            /// <summary>
            /// Adapts a closure typed on the base classes to the generic parameters' constraints;
            /// the expression builder and this instance's Builder are captured together.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> arg00) 
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> clo1 =
                   new Builders.ConstructorCallBuildClosure(arg00, this.Builder);
                return new Builders.ContextForwarder<a, b, c>(clo1);
            }
        }

        /// <summary>
        /// Last stage of a three-step curried chain: the argument list goes straight to Inner, and
        /// its string is returned unchanged.
        /// </summary>
        [Serializable]
        internal class StringResultFunc : FSharpFunc<FSharpList<IRValue>, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringResultFunc(FSharpFunc<FSharpList<IRValue>, string> clo3)
            {
                this.Inner = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(FSharpList<IRValue> arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage: applies the Type to Inner, then wraps the partial result in a
        /// StringResultFunc so the final call still passes through a wrapper.
        /// </summary>
        [Serializable]
        internal class TypeArgumentFunc : FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeArgumentFunc(FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>> clo2)
            {
                this.Inner = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, string> Invoke(Type a)
            {
                FSharpFunc<FSharpList<IRValue>, string> clo2 =
                   this.Inner.Invoke(a);
                // With the wrappers in place, f.Invoke(ci).Invoke(t).Invoke(args) yields the same
                // string as Inner.Invoke(ci).Invoke(t).Invoke(args).
                return new Builders.StringResultFunc(clo2);
            }
        }

        /// <summary>
        /// First stage: applies the ConstructorInfo to Inner and wraps the rest in
        /// TypeArgumentFunc.
        /// </summary>
        [Serializable]
        internal class ConstructorArgumentFunc : FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstructorArgumentFunc(FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>>> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>> Invoke(ConstructorInfo a)
            {
                FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>> clo1 =
                   this.Inner.Invoke(a);
                return new Builders.TypeArgumentFunc(clo1);
            }
        }

        /// <summary>
        /// Captures the five values of one constructor call so that several phase functions can
        /// each be tried against the same arguments.
        /// </summary>
        [Serializable]
        internal class PhaseInvocationFunc : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>, FSharpOption<IRValue>>
        {
            public FSharpFunc<FSharpExpr, IRValue> ExprBuilder;
            public IRModuleBuildingContext Context;
            public IRType ResultType;
            public ConstructorInfo Constructor;
            public FSharpList<IRValue> Arguments;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PhaseInvocationFunc(FSharpFunc<FSharpExpr, IRValue> a, IRModuleBuildingContext b, IRType c, ConstructorInfo d, FSharpList<IRValue> irParams)
            {
                this.ExprBuilder = a;
                this.Context = b;
                this.ResultType = c;
                this.Constructor = d;
                this.Arguments = irParams;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> phase)
            {
                // InvokeFast applies all five captured values to the curried phase at once. The
                // phase's option result is returned as is, so None from one phase is left for the
                // caller to handle.
                return FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, IRModuleBuildingContext>.InvokeFast<IRType, ConstructorInfo, FSharpList<IRValue>, FSharpOption<IRValue>>(phase, this.ExprBuilder, this.Context, this.ResultType, this.Constructor, this.Arguments);
            }
        }
    }
}
