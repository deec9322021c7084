/*
 * Defines two builders that turn reflection members (a ConstructorInfo or a PropertyInfo) into IR
 * values. IRNewObjectBuilder holds a self-reference and static slots, and its static constructor
 * forces bootstrap start-up. IRPropertySetBuilder lowers a property assignment: Build and TryBuild
 * first compare a revision counter with an embedded threshold, then BuildCore or TryBuildCore run
 * the ordered step list from GetBuildSteps and keep the first step that yields Some. Build raises
 * a formatted failure when no step succeeds, while TryBuild returns None. The helper methods look
 * for attribute builders on the property or its reflected type, for registered builders, or build
 * a direct setter call.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Alea 
{
    public static partial class Builders
    {
        [System.Serializable()]
        [Microsoft.FSharp.Core.SealedAttribute()]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public sealed partial class IRNewObjectBuilder : Builders.OverloadableBuilder<ConstructorInfo, Builders.ICustomNewObjectBuilder>
        {
            /// <summary>
            /// Self-reference cell filled by the constructor; instance code reads it through
            /// CheckThis, which guards against the object being used before construction has
            /// completed.
            /// </summary>
            internal Microsoft.FSharp.Core.FSharpRef<Builders.IRNewObjectBuilder> @this;

            /// <summary>
            /// Storing this in the cell is the constructor's only work, so the reference is valid
            /// as soon as construction returns.
            /// </summary>
            internal IRNewObjectBuilder()
            {
                this.@this = new Microsoft.FSharp.Core.FSharpRef<Builders.IRNewObjectBuilder>(this);
            }
            internal static System.Text.RegularExpressions.Regex NamePattern;
            internal static System.Lazy<Builders.IRNewObjectBuilder> InstanceLazy;

            /// <summary>
            /// The instance is made by the start-up of its module (BuilderBootstrap).
            /// </summary>
            static IRNewObjectBuilder()
            {
                // Reading this static field makes the runtime initialize the bootstrap type before
                // any static member of this class is used, so the bootstrap always runs first.
                _ = Licensing.BuilderBootstrap.Version;
            }
            internal static int InstanceCounter;
            internal int InitState;
        }
        
        public sealed partial class IRPropertySetBuilder : Builders.OverloadableBuilder<PropertyInfo, Builders.ICustomPropertySetBuilder>
        {
            /// <summary>
            /// Throwing entry point: after the revision check it delegates to BuildCore, which
            /// either returns an IR value or raises the build failure.
            /// </summary>
            public Constructs.IRValue Build(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> a, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // If the counter, read with a volatile read so a value published by another thread
                // is seen, is below the threshold taken from embedded data, initialization fails
                // here and no build step runs.
                if (System.Threading.Volatile.Read(ref Revision) < global::Licensing.EmbeddedData.ReadInt32(116739))
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                return BuildCore(a, ctx, irObject, info, irParams, irValue);
            }
            
            /// <summary>
            /// Non-throwing twin of Build: it makes the same revision check, but a missing match
            /// comes back as None (null) instead of an exception.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> TryBuild(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> a, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                Builders.IRPropertySetBuilder self = this;
                if (System.Threading.Volatile.Read(ref Revision) < global::Licensing.EmbeddedData.ReadInt32(116743))
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                return self.TryBuildCore(a, ctx, irObject, info, irParams, irValue);
            }
            
            /// <summary>
            /// Asks each attribute on the property that implements ICustomPropertySetBuilder to
            /// build the value, in the order GetCustomAttributes returns them, and keeps the first
            /// Some. If there are no such attributes, or all of them decline, the result is None.
            /// An embedded flag, treated as true when non-zero, sets whether inherited attributes
            /// are searched.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1, 1})]
            internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> TryBuildFromCustomAttributes(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                return Microsoft.FSharp.Collections.ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.BuildFromAttributeClosure(ctx, irObject, info, irParams, irValue), info.GetCustomAttributes(typeof(Builders.ICustomPropertySetBuilder), global::Licensing.EmbeddedData.ReadInt32(116747) != 0));
            }
            
            /// <summary>
            /// Same search as the property-level one, but over attributes on info.ReflectedType,
            /// the type through which this PropertyInfo was obtained, so a type-wide builder can
            /// handle all of its property sets.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1, 1})]
            internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> TryBuildFromReflectedTypeAttributes(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                return Microsoft.FSharp.Collections.ArrayModule.TryPick<object, Constructs.IRValue>(new Builders.AttributeBuildClosure(ctx, irObject, info, irParams, irValue), info.ReflectedType.GetCustomAttributes(typeof(Builders.ICustomPropertySetBuilder), global::Licensing.EmbeddedData.ReadInt32(116751) != 0));
            }
            
            /// <summary>
            /// Looks up builders registered for this exact PropertyInfo. The key is checked before
            /// the indexer, so an unregistered property gives None instead of a lookup exception.
            /// Registered builders are tried in list order, and the first Some wins.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1, 1})]
            internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> TryBuildFromRegisteredBuilders(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRPropertySetBuilder>(this.@this.contents).customBuilders.ContainsKey(info))
                {
                    return Microsoft.FSharp.Collections.ListModule.TryPick<Builders.ICustomPropertySetBuilder, Constructs.IRValue>(new Builders.BuilderBuildClosure(ctx, irObject, info, irParams, irValue), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRPropertySetBuilder>(this.@this.contents).customBuilders[info]);
                }
                
                // A null FSharpOption is None, so the pick chain moves on to the next step.
                return null;
            }
            
            /// <summary>
            /// Turns the assignment into a call to the property's setter, with the value as its
            /// last argument. For an indexer set with irParams [i] and irValue v, the call gets [i;
            /// v]. For a plain property, [] becomes [v].
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1, 1})]
            internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> TryBuildSetterCall(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                // Parameterless GetSetMethod returns only a public setter and gives null when
                // there is none; the result of that case is left to TryBuildReflectedCall.
                return Builders.IRCommonInstructionBuilder.Instance.TryBuildReflectedCall(ctx, buildExpr, irObject, info.GetSetMethod(), Microsoft.FSharp.Core.Operators.op_Append<Constructs.IRValue>(irParams, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(irValue, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty)), null);
            }
            
            /// <summary>
            /// Builds the ordered list of curried build steps, each taking the same six arguments
            /// as Build and returning an optional IR value.
            /// </summary>
            internal Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>> GetBuildSteps<TInfo, TValue>() where TInfo : PropertyInfo where TValue : Constructs.IRValue
            {
                // Order matters here because callers use TryPick, which stops at the first step
                // that returns Some; reordering these entries changes which mechanism handles a
                // property when more than one could.
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>[] steps =
                {
                    new Builders.PropertySetPartial<TInfo, TValue>(this),
                    new Builders.ExprSetterClosure<TInfo, TValue>(this),
                    new Builders.ExprContextSetterClosure<TInfo, TValue>(this),
                    new Builders.ArrayBuildStep<TInfo, TValue>(this),
                    new Builders.ExprBinder<TInfo, TValue>(this)
                };
                // A fresh list is built on each call, with each step bound to this builder
                // instance.
                return Microsoft.FSharp.Collections.ListModule.OfArray(steps);
            }
            
            /// <summary>
            /// Raises the build failure through an F# printf format: the continuation
            /// ExceptionThrower2 receives the formatted text. The generic TResult lets the call
            /// stand in any return position, as in BuildCore.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
            internal TResult ThrowBuildFailure<TResult>(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<TResult, TResult>(new Builders.ExceptionThrower2<TResult>(), new Microsoft.FSharp.Core.PrintfFormat<TResult, Microsoft.FSharp.Core.Unit, string, TResult, Microsoft.FSharp.Core.Unit>(global::Licensing.StringPool.ReadString(74138)));
            }
            
            /// <summary>
            /// Runs the steps against the six arguments and unwraps the first Some. When every step
            /// gives None, it throws instead of returning.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1, 1})]
            internal Constructs.IRValue BuildCore(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                Builders.IRPropertySetBuilder self = this;
                // CheckActivation runs before any step is tried, so a failure there aborts the
                // build before any attribute or registry is consulted.
                Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRPropertySetBuilder>(this.@this.contents).CheckActivation();
                // PhaseInvokeState carries the six arguments and applies each step to them in
                // turn; TryPick stops at the first step that returns Some.
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> result = Microsoft.FSharp.Collections.ListModule.TryPick<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<PropertyInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>, Constructs.IRValue>(new Builders.PhaseInvokeState(buildExpr, ctx, irObject, info, irParams, irValue), self.GetBuildSteps<PropertyInfo, Constructs.IRValue>());
                // null is None here, meaning no step could build the assignment.
                if (result == null)
                    return this.ThrowBuildFailure<Constructs.IRValue>(ctx, irObject, info, irParams, irValue);
                return result.Value;
            }
            
            /// <summary>
            /// Same pipeline as BuildCore, with the same activation check first, but a result of
            /// None is returned to the caller instead of being turned into an exception.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1, 1})]
            internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> TryBuildCore(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Constructs.IRValue irValue)
            {
                Builders.IRPropertySetBuilder self = this;
                Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<Builders.IRPropertySetBuilder>(this.@this.contents).CheckActivation();
                // DefaultBuildStep carries the six arguments to each step in list order.
                return Microsoft.FSharp.Collections.ListModule.TryPick<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<PropertyInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>>, Constructs.IRValue>(new Builders.DefaultBuildStep(buildExpr, ctx, irObject, info, irParams, irValue), self.GetBuildSteps<PropertyInfo, Constructs.IRValue>());
            }
        }
    }
}
