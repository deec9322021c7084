/*
 * Turns a .NET method call into an IR value by trying a fixed list of call-building phases in
 * order. CreateBuilders makes eight phase objects, each a curried function that takes the
 * expression converter first and then the context, the optional instance, the method and the
 * argument IR values. BuildCall2 and TryBuildCall pass that list to ListModule.TryPick, so the
 * first phase that returns Some wins. BuildCall2 throws through BuildUnsupported when every phase
 * declines, while TryBuildCall returns None. Phase classes such as ConstructorCallBuilder bind the
 * converter into a CallPhaseClosure that forwards to an IRCallBuilder method. IRFieldGetBuilder's
 * shared instance comes from a lazy holder, and its DescribeField prints diagnostics before
 * throwing.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using IRValue = Alea.Constructs.IRValue;

namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class IRCallBuilder : OverloadableBuilder<MethodInfo, ICustomCallBuilder>
        {
            /// <summary>
            /// Each call returns a fresh list, and the list order is the order TryPick tries the
            /// phases in. Moving an entry changes which phase wins when several could handle the
            /// same call. TMethod only narrows the method type each phase sees, and both callers
            /// here use MethodInfo.
            /// </summary>
            internal FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>> CreateBuilders<TMethod>() where TMethod : MethodInfo
            {
                // Each entry holds this builder, so its phase can call back into IRCallBuilder
                // methods.
                var builders = new FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>[]
                                       {
                                           new ReflectedCallBuilder<TMethod>(this),
                                           new LambdaCallBuilder<TMethod>(this),
                                           new ArrayCallBuilder<TMethod>(this),
                                           new ConstructorCallBuilder<TMethod>(this),
                                           new ExprBuilderWrapper<TMethod>(this),
                                           new CallBuilderContextFactory<TMethod>(this),
                                           new CallBuilderExprBinder<TMethod>(this),
                                           new CallBuilderPhaseClosure<TMethod>(this),
                                       };
                // OfArray keeps the array order, so the first element is tried first.
                return ListModule.OfArray(builders);
            }

            /// <summary>
            /// The result type is generic so that callers expecting any type can use it. It never
            /// returns.
            /// </summary>
            /// <summary>
            /// Invoke called on a lambda value: the lambda is applied to the arguments, one curried
            /// group each.
            /// </summary>
            internal FSharpOption<IRValue> TryBuildLambdaInvoke(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args)
            {
                // Declines with None, which is represented as null, unless there is an instance,
                // that instance has a non-null TryLambda, and the method name is exactly Invoke.
                // The name comparison is ordinal and case-sensitive.
                if (instance == null || instance.Value.TryLambda == null || methodInfo.Name != "Invoke")
                    return null;
                // Wraps each argument in its own one-element list, so args [a; b] become [[a];
                // [b]], one curried application per argument in order. Empty args give an empty
                // group list.
                var groups = ListModule.Map<IRValue, FSharpList<IRValue>>(FSharpFunc<IRValue, FSharpList<IRValue>>.FromConverter(arg => FSharpList<IRValue>.Cons(arg, FSharpList<IRValue>.Empty)), args);
                // Always Some once the guard passes; the shared instruction builder builds the
                // application itself.
                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildApplication(context, instance.Value, groups));
            }

            /// <summary>
            /// Ignores all its arguments, and the thrown message names neither the method nor its
            /// declaring type.
            /// </summary>
            internal TResult BuildUnsupported<TResult>(IRModuleBuildingContext context, FSharpOption<IRValue> irObjectOpt, MethodInfo methodInfo, FSharpList<IRValue> irValues)
            {
                throw new Exception("Cannot build method call.");
            }

            /// <summary>
            /// The strict entry point, which needs some phase to produce a value.
            /// </summary>
            internal IRValue BuildCall2(FSharpFunc<FSharpExpr, IRValue> dispatch, IRModuleBuildingContext context, FSharpOption<IRValue> irObjectOpt, MethodInfo methodInfo, FSharpList<IRValue> irValues)
            {
                // Runs before the phase list is even created, so an exception here means no phase
                // is tried.
                CheckActivation();
                // TryPick stops at the first phase that returns Some, and later phases never see
                // the call. CallBuildStep is built from the five call inputs and applies each
                // phase to them.
                var result = ListModule.TryPick(new CallBuildStep(dispatch, context, irObjectOpt, methodInfo, irValues), CreateBuilders<MethodInfo>());
                // A null here is F#'s None, meaning every phase declined.
                if (result == null)
                {
                    return BuildUnsupported<IRValue>(context, irObjectOpt, methodInfo, irValues);
                }
                return result.Value;
            }

            /// <summary>
            /// The lenient counterpart of BuildCall2, with the same phase order, but an unhandled
            /// call comes back as None instead of an exception. It applies each phase through
            /// CallBuildStepAlt instead of CallBuildStep.
            /// </summary>
            internal FSharpOption<IRValue> TryBuildCall(FSharpFunc<FSharpExpr, IRValue> dispatch, IRModuleBuildingContext context, FSharpOption<IRValue> irObjectOpt, MethodInfo methodInfo, FSharpList<IRValue> irValues)
            {
                CheckActivation();
                return ListModule.TryPick(new CallBuildStepAlt(dispatch, context, irObjectOpt, methodInfo, irValues), CreateBuilders<MethodInfo>());
            }
        }

        /// <summary>One phase of the call builder, as a method of IRCallBuilder.</summary>
        internal delegate FSharpOption<IRValue> CallPhase(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args);

        /// <summary>A phase of the call builder with the expression converter bound.</summary>
        [Serializable]
        internal class CallPhaseClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, MethodInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// The converter for nested expressions, fixed at construction and passed on every
            /// Invoke.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> buildExpr;
            public CallPhase phase;

            internal CallPhaseClosure(FSharpFunc<FSharpExpr, IRValue> buildExpr, CallPhase phase)
            {
                this.buildExpr = buildExpr;
                this.phase = phase;
            }

            /// <summary>
            /// The four-argument override lets F# apply all remaining arguments in one step instead
            /// of one curried step each. It puts buildExpr first and returns the phase's answer
            /// unchanged, None included.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> instance, MethodInfo methodInfo, FSharpList<IRValue> args)
            {
                return phase(buildExpr, context, instance, methodInfo, args);
            }
        }

        /// <summary>The phase that reads the builders off the declaring type's attributes.</summary>
        [Serializable]
        internal class ConstructorCallBuilder<TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TMethod : MethodInfo
        {
            /// <summary>
            /// The builder whose TryBuildByDeclaringType this phase runs.
            /// </summary>
            public IRCallBuilder @this;

            internal ConstructorCallBuilder(IRCallBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> buildExpr)
            {
                // Each Invoke makes a new closure bound to the given converter, wrapped as the
                // curried function of the remaining four arguments.
                return new ContextBinder<TMethod>(new CallPhaseClosure(buildExpr, this.@this.TryBuildByDeclaringType));
            }
        }

        /// <summary>The phase that tries the builders registered for the method.</summary>
        [Serializable]
        internal class ExprBuilderWrapper<TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TMethod : MethodInfo
        {
            public IRCallBuilder @this;

            internal ExprBuilderWrapper(IRCallBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> buildExpr)
            {
                // Has the same shape as ConstructorCallBuilder, but the bound phase is
                // TryBuildFromCustomBuilders.
                return new ContextBinder<TMethod>(new CallPhaseClosure(buildExpr, this.@this.TryBuildFromCustomBuilders));
            }
        }

        /// <summary>
        /// These factory helpers each return a new closure, passing the converter first and the
        /// builder second to its constructor.
        /// </summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildReflectedCall(IRCallBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new ReflectedCallClosure(buildExpr, builder);
        }

        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildLambdaCall(IRCallBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new LambdaCallClosure(buildExpr, builder);
        }

        /// <summary>
        /// Unlike the generic phase classes above, these helpers are fixed to MethodInfo.
        /// </summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildCallClosure(IRCallBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new CallBuilderClosure3(buildExpr, builder);
        }

        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildOptimizedCallClosure(IRCallBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new CallBuilderOptimizedClosure(buildExpr, builder);
        }

        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildCommonCallClosure(IRCallBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            return new CallExprClosure(buildExpr, builder);
        }

        [Serializable]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed partial class IRFieldGetBuilder : OverloadableBuilder<FieldInfo, ICustomFieldGetBuilder>
        {
            /// <summary>
            /// A reference cell that points back at the instance itself, set in the constructor.
            /// </summary>
            internal FSharpRef<IRFieldGetBuilder> @this;

            internal IRFieldGetBuilder()
            {
                this.@this = new FSharpRef<IRFieldGetBuilder>(this);
            }
            /// <summary>
            /// Holds the shared instance and is read only through Instance.
            /// </summary>
            internal static Lazy<IRFieldGetBuilder> instanceHolder;

            /// <summary>
            /// The instance is made by the start-up of its module (BuilderBootstrap).
            /// </summary>
            static IRFieldGetBuilder()
            {
                // The read is kept only for its effect of touching the bootstrap type; the value
                // itself is discarded.
                _ = Licensing.BuilderBootstrap.Version;
            }
            internal static int staticInitState;

            /// <summary>
            /// Gets the shared instance.
            /// </summary>
            public static IRFieldGetBuilder Instance
            {
                // The Lazy creates the instance on its first read and returns that same object
                // afterwards.
                get { return instanceHolder.Value; }
            }

            /// <summary>
            /// Build and TryBuild differ only in the inherited routine they call: BuildFieldGet
            /// returns a value, while TryBuildWithOverloads returns an option.
            /// </summary>
            public IRValue Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObjectOpt, FieldInfo info)
            {
                return BuildFieldGet(ctx, irObjectOpt, info);
            }

            public FSharpOption<IRValue> TryBuild(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObjectOpt, FieldInfo info)
            {
                return TryBuildWithOverloads(ctx, irObjectOpt, info);
            }

            /// <summary>
            /// Prints four lines to standard output: a marker, the instance option, the field and
            /// its reflected type. It then throws an exception whose message is "Called 1 "
            /// followed by the %A rendering of the field. The generic result lets it stand where
            /// any type is expected, but it never returns normally.
            /// </summary>
            internal TResult DescribeField<TResult>(IRModuleBuildingContext context, FSharpOption<IRValue> irObjectOpt, FieldInfo fieldInfo)
            {
                printfn("Called 0");
                printfn("Called 0.1 %A", irObjectOpt);
                printfn("Called 0.2 %A", fieldInfo);
                printfn("Called 0.3 %A", fieldInfo.ReflectedType);
                return failwithf<TResult>("Called 1 %A", fieldInfo);
            }

            /// <summary>
            /// The format string is parsed by F# Printf on each call and written to Console.Out
            /// with a trailing newline.
            /// </summary>
            static void printfn(string format)
            {
                PrintfModule.PrintFormatLineToTextWriter(Console.Out, new PrintfFormat<Unit, TextWriter, Unit, Unit>(format));
            }

            /// <summary>
            /// The format yields a function that is applied to value, so the format must hold
            /// exactly one placeholder, as %A does at every call site here.
            /// </summary>
            static void printfn<T>(string format, T value)
            {
                PrintfModule.PrintFormatLineToTextWriter(Console.Out, new PrintfFormat<FSharpFunc<T, Unit>, TextWriter, Unit, Unit>(format)).Invoke(value);
            }

            static TResult failwithf<TResult>(string format, FieldInfo fieldInfo)
            {
                // A continuation that turns the formatted text into a thrown Exception, so its
                // TResult is never produced.
                var fail = FSharpFunc<string, TResult>.FromConverter(message => { throw new Exception(message); });
                // Formats fieldInfo into a string and then hands it to fail, so this call always
                // ends in the throw.
                return PrintfModule.PrintFormatToStringThen(fail, new PrintfFormat<FSharpFunc<FieldInfo, TResult>, Unit, string, TResult>(format)).Invoke(fieldInfo);
            }
        }
    }
}
