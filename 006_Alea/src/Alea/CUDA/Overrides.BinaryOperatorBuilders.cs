/*
 * Turns two-operand comparison and arithmetic calls into IR values for an LLVM module, and
 * supplies two small function objects that route a general method call through the IR call
 * builder. Each custom call builder inspects the list of already-built parameter values and acts
 * only when it holds exactly two values whose LLVM types match. Otherwise it returns None or, for
 * integer add and subtract, hands the untouched inputs to a shared fallback. Comparison, division
 * and modulus are delegated to BuildX helpers on CustomCallBuilders, while add, subtract and
 * multiply emit LLVM instructions directly through the context's IR builder. MethodCallBuildFunc
 * captures parameters, target and context so that a later call with a MethodInfo can build the
 * call, creating an ExpressionToValueFunc over the same context to translate quotation
 * subexpressions.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using CompilationMappingAttribute = Microsoft.FSharp.Core.CompilationMappingAttribute;
using SourceConstructFlags = Microsoft.FSharp.Core.SourceConstructFlags;

namespace Alea.CUDA
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Builds a less-than-or-equal comparison, but only when the call supplies exactly two
            /// operands of one LLVM type; every other shape of input yields None.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class LessThanOrEqualCallBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Gets its result by matching irParams against a two-element list and forwarding
                /// both values to BuildLessOrEqual; the return value is whatever option that helper
                /// produces.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    // An empty F# list has a null tail, so zero operands stop here. With the next
                    // two checks, only a list of length exactly two gets through.
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        // Requires at least two elements. For a one-element list [a] the tail is
                        // the empty list, whose own tail is null, so [a] is rejected here.
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            // Requires no third element. For [a; b; c] the tail is [b; c], and its
                            // tail [c] still has a non-null empty-list tail, so three or more
                            // operands are rejected.
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                // _arg3 holds the second operand and _arg4 the first.
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg4 = _arg1.HeadOrDefault;
                                // Both operands must have the identical LLVM type. No conversion
                                // is attempted, so a mismatch falls through to None.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The helper receives the operands in the order (second,
                                    // first), followed by a null final argument.
                                    return Overrides.CustomCallBuilders.BuildLessOrEqual(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    // A null FSharpOption is F#'s None, so the caller sees that this builder
                    // produced no value for the call.
                    return null;
                }
            }

            /// <summary>
            /// Emits an integer subtraction inline when both operands are integers of one LLVM
            /// type. Every case this fast path rejects is deferred to BuildSubtraction instead of
            /// returning None.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class IntegerSubtractCallBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Either returns a freshly built sub instruction wrapped in Some, or returns
                /// whatever BuildSubtraction yields for the same inputs.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    // The locals are declared up front and filled only as each shape check
                    // succeeds.
                    FSharpList<Constructs.IRValue> _arg1 = default(FSharpList<Constructs.IRValue>),
                        _arg2 = default(FSharpList<Constructs.IRValue>);
                    Constructs.IRValue _arg5 = default(Constructs.IRValue);
                    // This uses the same exact-two-operands test as the comparison builders: a
                    // non-empty list, a second element, and no third element.
                    if (irParams.TailOrNull != null)
                    {
                        _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                // _arg5 holds the second operand and _arg6 the first.
                                _arg5 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg6 = _arg1.HeadOrDefault;
                                // Only the first operand is tested for being an integer. The
                                // equality test that follows forces the second operand to have the
                                // same type.
                                if (_arg6.Type.TryInteger != null)
                                    if (_arg6.Type.LLVM == _arg5.Type.LLVM)
                                    {
                                        _arg5 = _arg2.HeadOrDefault;
                                        _arg6 = _arg1.HeadOrDefault;
                                        // LLVMBuildSub subtracts its second value from its first,
                                        // so parameters [a; b] give a - b. The result takes the
                                        // first operand's IR type.
                                        return FSharpOption<Constructs.IRValue>.Some(
                                            new Constructs.IRValue(LLVMInterop.LLVMBuildSub(builder.IRBuilder.LLVM,
                                                _arg6.LLVM, _arg5.LLVM, ""), _arg6.Type));
                                    }
                            }
                        }
                    }
                    // Reached for fewer or more than two operands, for a non-integer first
                    // operand, or for mismatched types. Parameters, target, method and context are
                    // passed on unchanged with a null final argument.
                    return Overrides.CustomCallBuilders.BuildSubtraction(irParams, irObject, methodInfo, builder, null);
                }
            }


            /// <summary>
            /// Builds a less-than comparison when there are exactly two operands sharing one LLVM
            /// type; otherwise it returns None.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class LessThanCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    // This is the same exact-two-operands shape test as above.
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg4 = _arg1.HeadOrDefault;
                                // Mismatched operand types are not reconciled; they lead straight
                                // to None.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The operands are passed to BuildLessThan as (second, first).
                                    return Overrides.CustomCallBuilders.BuildLessThan(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    // None signals that no value was built for this call.
                    return null;
                }
            }


            /// <summary>
            /// Builds a greater-than-or-equal comparison under the same two-operand, same-type
            /// rule, and returns None otherwise.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class GreaterThanOrEqualCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg4 = _arg1.HeadOrDefault;
                                // Any shared type is accepted at this point, whether integer,
                                // floating or otherwise. Any restriction by kind happens only
                                // inside BuildGreaterThanOrEqual.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The operands are passed as (second, first), with a null
                                    // final argument.
                                    return Overrides.CustomCallBuilders.BuildGreaterThanOrEqual(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    // Returning None covers every rejected shape: zero, one or three or more
                    // operands, or differing types.
                    return null;
                }
            }


            /// <summary>
            /// Builds a division under the two-operand, same-type rule. Unlike the integer
            /// builders, it has no inline fast path and no fallback.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class DivisionCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg4 = _arg1.HeadOrDefault;
                                // There is no integer or floating-point test here, so choosing
                                // between kinds of division is left to BuildDivision.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The operands are passed to BuildDivision as (second, first).
                                    return Overrides.CustomCallBuilders.BuildDivision(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    // Anything other than two same-typed operands yields None.
                    return null;
                }
            }


            /// <summary>
            /// Builds an inequality test under the two-operand, same-type rule; otherwise it
            /// returns None.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class InequalityCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg4 = _arg1.HeadOrDefault;
                                // Two operands of differing LLVM types cannot be compared here,
                                // and the builder declines.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The operands are passed to BuildInequality as (second,
                                    // first).
                                    return Overrides.CustomCallBuilders.BuildInequality(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    return null;
                }
            }


            /// <summary>
            /// Builds a greater-than comparison under the same two-operand, same-type rule.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class GreaterThanCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg4 = _arg1.HeadOrDefault;
                                // A type mismatch skips the helper and ends in None.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The operands are passed to BuildGreaterThan as (second,
                                    // first).
                                    return Overrides.CustomCallBuilders.BuildGreaterThan(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    return null;
                }
            }


            /// <summary>
            /// Builds an equality test when exactly two operands share one LLVM type.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class EqualityCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg4 = _arg1.HeadOrDefault;
                                // Equality is only attempted between values of one LLVM type.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The operands are passed to BuildEquality as (second, first),
                                    // with a null final argument.
                                    return Overrides.CustomCallBuilders.BuildEquality(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    return null;
                }
            }


            /// <summary>
            /// Builds a remainder operation under the two-operand, same-type rule; otherwise it
            /// returns None.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class ModulusCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.TailOrNull != null)
                    {
                        FSharpList<Constructs.IRValue> _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            FSharpList<Constructs.IRValue> _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                // Both operands are read in one declaration: _arg3 is the second
                                // operand and _arg4 the first.
                                Constructs.IRValue _arg3 = _arg2.HeadOrDefault, 
                                    _arg4 = _arg1.HeadOrDefault;
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // The operands are passed to BuildModulus as (second, first).
                                    // Picking the kind of remainder is left to that helper.
                                    return Overrides.CustomCallBuilders.BuildModulus(builder, _arg3, _arg4, null);
                                }
                            }
                        }
                    }
                    return null;
                }
            }


            /// <summary>
            /// Emits an integer addition inline for two integer operands of one LLVM type. Every
            /// other case goes to BuildAddition.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class IntegerAddCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    FSharpList<Constructs.IRValue> _arg1 = default(FSharpList<Constructs.IRValue>),
                        _arg2 = default(FSharpList<Constructs.IRValue>);
                    Constructs.IRValue _arg5 = default(Constructs.IRValue);
                    if (irParams.TailOrNull != null)
                    {
                        _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                _arg5 = _arg2.HeadOrDefault;
                                Constructs.IRValue _arg6 = _arg1.HeadOrDefault;
                                // The integer test is applied to the first operand only. The type
                                // equality on the next line extends it to the second.
                                if (_arg6.Type.TryInteger != null)
                                    if (_arg6.Type.LLVM == _arg5.Type.LLVM)
                                    {
                                        _arg5 = _arg2.HeadOrDefault;
                                        _arg6 = _arg1.HeadOrDefault;
                                        // LLVMBuildAdd adds first and second, so parameters [a; b]
                                        // give a + b. The result carries the first operand's IR
                                        // type.
                                        return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildAdd(builder.IRBuilder.LLVM, _arg6.LLVM, _arg5.LLVM, ""), _arg6.Type));
                                    }
                            }
                        }
                    }
                    // The fallback receives the original parameter list, target, method and
                    // context, with a null final argument, for every shape or type the fast path
                    // rejects.
                    return Overrides.CustomCallBuilders.BuildAddition(irParams, irObject, methodInfo, builder, null);
                }
            }


            /// <summary>
            /// An F# function value that remembers one call's parameters, target object and
            /// building context, and builds the call once it is given the MethodInfo.
            /// </summary>
            [global::System.Serializable]
            internal class MethodCallBuildFunc : FSharpFunc<MethodInfo, Constructs.IRValue>
            {
                /// <summary>
                /// These are the already-built IR values for the call's arguments, in call order.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpList<Constructs.IRValue> Parameters;
                /// <summary>
                /// This is the optional receiver value; None stands for a call with no target
                /// object.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpOption<Constructs.IRValue> Target;
                /// <summary>
                /// The module-building context that IR is emitted into. The same context is passed
                /// on to ExpressionToValueFunc.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Contexts.IRModuleBuildingContext BuildingContext;

                /// <summary>
                /// Only stores the three captured values; no IR is built until Invoke runs.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal MethodCallBuildFunc(FSharpList<Constructs.IRValue> irParams, FSharpOption<Constructs.IRValue> irObject,
                    Contexts.IRModuleBuildingContext builder)
                {
                    Parameters = irParams;
                    Target = irObject;
                    BuildingContext = builder;
                }

                /// <summary>
                /// Builds the IR for calling methodInfo with the captured target and parameters,
                /// and returns the resulting value.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override Constructs.IRValue Invoke(MethodInfo methodInfo)
                {
                    // A new expression translator is created on each call, bound to the captured
                    // context. That lets IRCallBuilder turn quotation expressions into IR in the
                    // same module.
                    FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> func = new ExpressionToValueFunc(BuildingContext);
                    // Hands the translator, the context, the target, the method and the parameters
                    // to the shared IRCallBuilder instance, and returns its result directly.
                    return Builders.IRCallBuilder.Instance.Build(func, BuildingContext, Target, methodInfo, Parameters);
                }
            }


            /// <summary>
            /// An F# function value that translates one quotation expression into an IR value
            /// within a fixed module-building context.
            /// </summary>
            [global::System.Serializable]
            internal class ExpressionToValueFunc : FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>
            {
                /// <summary>
                /// This is the context every translated expression is built into. It is set once by
                /// the constructor.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Contexts.IRModuleBuildingContext Context;

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal ExpressionToValueFunc(Contexts.IRModuleBuildingContext builder)
                {
                    Context = builder;
                }

                /// <summary>
                /// Delegates to the shared IRInstructionBuilder with the stored context, so
                /// successive expressions build into the same module.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override Constructs.IRValue Invoke(Microsoft.FSharp.Quotations.FSharpExpr quotExpr)
                {
                    return Builders.IRInstructionBuilder.Instance.Build(Context, quotExpr);
                }
            }


            /// <summary>
            /// Emits a multiplication inline for two operands of one LLVM type. It picks the
            /// integer or the floating-point instruction from that type, and returns None for any
            /// other type or shape.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class MultiplyCallBuilder : Builders.ICustomCallBuilder
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext builder,
                    FSharpOption<Constructs.IRValue> irObject,
                    global::System.Reflection.MethodInfo methodInfo,
                    FSharpList<Constructs.IRValue> irParams)
                {
                    // The locals are declared up front and filled only as each shape check
                    // succeeds.
                    FSharpList<Constructs.IRValue> _arg1 = default(FSharpList<Constructs.IRValue>),
                        _arg2 = default(FSharpList<Constructs.IRValue>);
                    Constructs.IRValue _arg3 = default(Constructs.IRValue),
                        _arg4 = default(Constructs.IRValue);
                    // This is the same exact-two-operands test: a non-empty list, a second
                    // element, and no third element.
                    if (irParams.TailOrNull != null)
                    {
                        _arg1 = irParams;
                        if (_arg1.TailOrNull.TailOrNull != null)
                        {
                            _arg2 = _arg1.TailOrNull;
                            if (_arg2.TailOrNull.TailOrNull == null)
                            {
                                _arg3 = _arg2.HeadOrDefault;
                                _arg4 = _arg1.HeadOrDefault;
                                // The types must match before the kind is tested, so checking only
                                // the first operand's type below is enough for both.
                                if (_arg4.Type.LLVM == _arg3.Type.LLVM)
                                {
                                    _arg3 = _arg2.HeadOrDefault;
                                    _arg4 = _arg1.HeadOrDefault;
                                    // _arg5 is the shared operand type. It becomes the type of the
                                    // result value in both branches.
                                    Constructs.IRType _arg5 = _arg4.Type;
                                    // For integers, LLVMBuildMul multiplies first by second, so
                                    // parameters [a; b] give a * b.
                                    if (_arg5.TryInteger != null)
                                        return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildMul(builder.IRBuilder.LLVM, _arg4.LLVM, _arg3.LLVM, ""), _arg5));
                                    // Floating-point operands use LLVMBuildFMul in the same
                                    // (first, second) order.
                                    if (_arg5.TryFloatingPoint != null)
                                        return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFMul(builder.IRBuilder.LLVM, _arg4.LLVM, _arg3.LLVM, ""), _arg5));
                                    // A shared type that is neither integer nor floating point
                                    // yields None. Unlike add and subtract, there is no fallback
                                    // helper.
                                    return null;
                                }
                            }
                        }
                    }
                    // Reached when the operand count is not two or the operand types differ.
                    return null;
                }
            }
        }
    }
}
