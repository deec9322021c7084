/*
 * Lowers constructor calls to IR values by trying a chain of strategies until one of them returns
 * a value. Build and TryBuild first check InitState and then run TryBuildFirstMatch over the list
 * from GetBuilderChain. Build goes through BuildOrFail, which throws when no entry matches, while
 * TryBuild returns None in that case. The strategies look in turn at builders registered in
 * customBuilders for the ConstructorInfo, at ICustomNewObjectBuilder attributes on the
 * constructor, at such attributes on its reflected type, and finally at an ordinary reflected
 * call. The static helpers at the end bind the builder and the expression-building function into
 * curried closures that take the context, IR type, constructor and built arguments.
 */
using System;
using System.Reflection;
using System.Threading;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using static Microsoft.FSharp.Core.LanguagePrimitives;

namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class IRNewObjectBuilder : OverloadableBuilder<ConstructorInfo, ICustomNewObjectBuilder>
        {
            /// <summary>
            /// Returns the shared builder only after InstanceCounter, read with Volatile.Read, has
            /// reached the value read from Licensing.EmbeddedData. Otherwise FailStaticInit is
            /// called.
            /// </summary>
            public static IRNewObjectBuilder Instance { get { if ((Volatile.Read(ref InstanceCounter) < Licensing.EmbeddedData.ReadInt32(116775))) IntrinsicFunctions.FailStaticInit(); return InstanceLazy.Value; } }
            public IRValue Build(FSharpFunc<FSharpExpr, IRValue> a, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                IRNewObjectBuilder b = this;
                // Each public entry compares InitState with its own value from embedded data
                // before delegating. If InitState is lower, FailInit is called instead.
                if ((Volatile.Read(ref InitState) < Licensing.EmbeddedData.ReadInt32(116779))) IntrinsicFunctions.FailInit();
                return b.BuildOrFail(a, ctx, irType, info, irParams);
            }
            public FSharpOption<IRValue> TryBuild(FSharpFunc<FSharpExpr, IRValue> a, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                IRNewObjectBuilder b = this;
                if ((Volatile.Read(ref InitState) < Licensing.EmbeddedData.ReadInt32(116783))) IntrinsicFunctions.FailInit();
                // Runs the same search as Build, but a missing match gives None instead of an
                // exception.
                return b.TryBuildFirstMatch(a, ctx, irType, info, irParams);
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<IRValue> TryBuildFromCustomAttributes(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                // Each ICustomNewObjectBuilder attribute on the constructor is offered the
                // context, IR type, constructor and built arguments. ArrayModule.TryPick stops at
                // the first one that yields Some, and a constructor without such attributes gives
                // None. The inherit flag passed to GetCustomAttributes comes from embedded data.
                return ArrayModule.TryPick<Object, IRValue>(new ConstructorBuildAttempt(ctx, irType, info, irParams), info.GetCustomAttributes(typeof(ICustomNewObjectBuilder), Licensing.EmbeddedData.ReadInt32(116787) != 0));
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<IRValue> TryBuildFromReflectedTypeAttributes(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                // Runs the same search over the attributes of ReflectedType, the type through
                // which the ConstructorInfo was obtained, which can differ from the declaring
                // type.
                return ArrayModule.TryPick<Object, IRValue>(new ConstructorBuildAttemptCopy(ctx, irType, info, irParams), info.ReflectedType.GetCustomAttributes(typeof(ICustomNewObjectBuilder), Licensing.EmbeddedData.ReadInt32(116791) != 0));
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<IRValue> TryBuildAsReflectedCall(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                // Uses the shared reflected-call path with the constructor as the member and
                // irParams as its arguments. The option it returns is passed back unchanged.
                return IRCommonInstructionBuilder.Instance.TryBuildReflectedCall(ctx, build, null, info, irParams, null);
            }

            internal FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>> GetBuilderChain<TType, TInfo>() where TType : IRType where TInfo : ConstructorInfo
            {
                // A fresh four-entry list is built on every call, and the order of the Cons chain
                // is the order in which entries are tried. The type parameters let the same chain
                // be built for narrower IR and constructor types; TryBuildFirstMatch uses IRType
                // and ConstructorInfo.
                return FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Cons(new NewObjectBuilderAdapter<TType, TInfo>(this), FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Cons(new NewObjectExprContextApply<TType, TInfo>(this), FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Cons(new NewObjectExprBinder<TType, TInfo>(this), FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Cons(new NewObjectInvokerClosure<TType, TInfo>(this), FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Empty))));
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
            internal T ThrowNoBuilderMatch<T>(IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                // Always throws a plain Exception whose message comes from the string pool. The
                // generic return type lets BuildOrFail call it in return position.
                throw new Exception(Licensing.StringPool.ReadString(74406));
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<IRValue> TryBuildFirstMatch(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                IRNewObjectBuilder a = this;
                IntrinsicFunctions.CheckThis<IRNewObjectBuilder>(@this.contents).CheckActivation();
                // TryPick applies LazyNewObjectCall, which holds all five inputs, to each chain
                // entry in order and returns the first Some. Entries after that one are not tried.
                return ListModule.TryPick<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>, IRValue>(new LazyNewObjectCall(build, ctx, irType, info, irParams), a.GetBuilderChain<IRType, ConstructorInfo>());
            }

            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal IRValue BuildOrFail(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                IRNewObjectBuilder b = this;
                FSharpOption<IRValue> result = b.TryBuildFirstMatch(build, ctx, irType, info, irParams);
                // A null result means None, so every chain entry declined this constructor.
                if (result == null) {
                    return b.ThrowNoBuilderMatch<IRValue>(ctx, irType, info, irParams);
                } else {
                    return result.Value;
                }
            }

            /// <summary>
            /// Builders registered for this constructor are tried in list order (latest registration
            /// first); a constructor with none registered yields None.
            /// </summary>
            [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal FSharpOption<IRValue> TryBuildFromRegisteredBuilders(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
            {
                FSharpList<ICustomNewObjectBuilder> builders;
                // customBuilders is keyed by ConstructorInfo. A missing key returns None before
                // any builder runs.
                if (!IntrinsicFunctions.CheckThis<IRNewObjectBuilder>(@this.contents).customBuilders.TryGetValue(info, out builders))
                {
                    return null;
                }
                foreach (ICustomNewObjectBuilder builder in builders)
                {
                    // A builder that returns null (None) hands over to the next one. An empty
                    // list, or one where every builder declines, ends at the final None.
                    FSharpOption<IRValue> result = builder.Build(ctx, irType, info, irParams);
                    if (result != null)
                    {
                        return result;
                    }
                }
                return null;
            }
        }

        // The four build steps of IRNewObjectBuilder, in the order GetBuilderChain tries them.

        /// <summary>Step 1: the builders registered for the constructor.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildNewObjectCurried(IRNewObjectBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            // Partial application: the closure holds buildExpr and builder and takes the remaining
            // arguments one at a time, which matches the curried shape of a chain entry.
            return new ConstructorCallBuilder2(buildExpr, builder);
        }

        /// <summary>Step 2: ICustomNewObjectBuilder attributes on the constructor.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildNewObjectExprCurried(IRNewObjectBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new NewObjectContextApply(buildExpr, builder);
        }

        /// <summary>Step 3: ICustomNewObjectBuilder attributes on the type the constructor was reflected from.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BindNewObjectExpr(IRNewObjectBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new NewObjectExprContextPair(buildExpr, builder);
        }

        /// <summary>Step 4: an ordinary call to the constructor.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildNewObjectCall(IRNewObjectBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new NewObjectExprPair(buildExpr, builder);
        }
    }
}
